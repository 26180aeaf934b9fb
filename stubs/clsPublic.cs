// 替身：代替原作者的注册码校验。此处没有注册码方案，校验总是不通过。
namespace FindHotPhrase
{
    class clsPublic
    {
        public static bool VerifyReg3(string strRegCode)
        {
            return false;
        }
    }
}
