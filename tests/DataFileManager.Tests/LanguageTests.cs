/*
 * Builds an upload progress list directly and adds one password-check row with result OK, then
 * checks the column headers, the row's two texts and the window title against the English strings
 * of the language file.
 */
using System.Linq;
using System.Windows.Forms;
using Communications;
using DataFileManager.GUI;
using Xunit;

namespace DataFileManager.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ProgressListColumnHeadersAndStatusReadTheLanguageFile()
        {
            using (DataFileProgressList list = new DataFileProgressList(DataFileManagerOperation.PDUploadProjectData))
            {
                ListView view = ProgramRun.Get<ListView>(list, "lstProgress");
                // A row is added before any read, so Items[0] exists.
                list.Add(PDProcessingStage.PASSWORD_CHECK_CPU_PD_STAGE, ResultCode.OK);

                Assert.Equal(new[] { "Process", "Status" }, view.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(new[] { "Checking the password", "OK" }, view.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal("Upload", list.Text);
            }
        }
    }
}
