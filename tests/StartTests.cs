/*
 * Runs the program's real entry point while a 100 ms WinForms timer fires inside its message loop.
 * The tick handler clicks btnFind on the main form, records the find form's title and whether the
 * main form was hidden, then closes the find form and the main form, which lets the entry point
 * return.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FindHotPhrase.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensFindFromMainWindowAndShowsItAgainOnClose()
        {
            string strTitle = null;
            bool bHidden = false;
            bool bShownAgain = false;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // Stopped first so this handler runs only once, even though it opens and closes
                // forms.
                timer.Stop();
                FrmMain fMain = Application.OpenForms.OfType<FrmMain>().Single();
                Ui.Get<Button>(fMain, "btnFind").PerformClick();
                frmFind frm = Application.OpenForms.OfType<frmFind>().Single();
                strTitle = frm.Text;
                bHidden = !fMain.Visible;
                frm.Close();
                // Read right after closing the find form, so this shows the main form became
                // visible again when the find form closed.
                bShownAgain = fMain.Visible;
                fMain.Close();
            };
            timer.Start();
            typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            Assert.Equal("重复内容分析工具 - 热点词组统计", strTitle);
            Assert.True(bHidden);
            Assert.True(bShownAgain);
        }
    }
}
