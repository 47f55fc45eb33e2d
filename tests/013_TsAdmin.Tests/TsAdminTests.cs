/*
 * Drives TsAdmin end to end on the harness's shared STA thread, with a HostConfig whose default
 * server never resolves and a MessageBoxes that answers and records every box. Tests either start
 * the program through its Main with a command line, or build an Explorer on one page, click links
 * and buttons by name or text, and check the current page. Box texts pile up over a whole test, so
 * later counts include earlier boxes. Background failures are awaited with MessageBoxes.PumpUntil.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using MidaNia.Data;
using TsAdmin.UI;
using Xunit;
using AppResources = TsAdmin.Properties.Resources;

namespace TsAdminTests
{
    public class TsAdminTests
    {
        /// <summary>
        /// Runs TsAdmin's Main with the given command line, as the process start does.
        /// </summary>
        private static int RunMain(params string[] args)
        {
            MethodInfo main = typeof(global::TsAdmin.TsAdmin).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // The argument array is wrapped in an object[] so that Invoke passes it as Main's one
            // string[] parameter. Passed bare, array covariance would make each string a separate
            // argument.
            return (int)main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void WithoutArgumentsTheStartWarnsThatNoServerIsFoundAndOpensTheHomePage()
        {
            // Forms must be made on the harness's one STA thread. The body is queued there, and
            // any exception it throws is rethrown here.
            Ui.OnStaThread(WithoutArgumentsTheStartWarnsThatNoServerIsFoundAndOpensTheHomePageOnSta);
        }

        private void WithoutArgumentsTheStartWarnsThatNoServerIsFoundAndOpensTheHomePageOnSta()
        {
            using (new HostConfig())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Type shownPage = null;
                // The harness timer calls this for each visible window that is not a message box,
                // and the cast expects that window to be the Explorer.
                boxes.OnWindow = delegate(Form window)
                {
                    shownPage = ((Explorer)window).CurrentPage.GetType();
                    window.Close();
                };

                Assert.Equal(0, RunMain());

                // The .invalid domain is reserved and never resolves, so the search for the
                // default server fails and this one message is all that is shown.
                Assert.Equal(new[] { AppResources.TSAUI_SERVER_CONNECT_FAIL }, boxes.Texts);
                Assert.Equal(typeof(TsDbHomePage), shownPage);
            }
        }

        [Fact]
        public void CommandLineSwitchesAreMatchedIgnoringCaseAndTakeTheirArgumentsInOrder()
        {
            Ui.OnStaThread(CommandLineSwitchesAreMatchedIgnoringCaseAndTakeTheirArgumentsInOrderOnSta);
        }

        private void CommandLineSwitchesAreMatchedIgnoringCaseAndTakeTheirArgumentsInOrderOnSta()
        {
            using (new HostConfig())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The switch is given in mixed case. It takes machine, instance, database and
                // support folder in that order, and the first three form the spec, joined by
                // backslashes.
                Assert.Equal(0, RunMain("/SetActiveTs", "PC2", "INST", "Tools", "/support/tools"));
                Assert.Equal("PC2\\INST\\Tools", TsManager.GetActiveTsDbSpec().SqlDbSpec);
                Assert.Equal("/support/tools", TsManager.GetActiveTsSupFolder());

                Assert.Equal(0, RunMain("/setactivelocaltsdb", "Other"));
                // The lower-case local switch takes only the database name. The machine becomes
                // this host's name and the instance is ECSQLEXPRESS, as HostConfig writes it.
                Assert.Equal(Dns.GetHostName() + "\\ECSQLEXPRESS\\Other", TsManager.GetActiveTsDbSpec().SqlDbSpec);
                Assert.Empty(boxes.Texts);

                Type shownPage = null;
                boxes.OnWindow = delegate(Form window)
                {
                    shownPage = ((Explorer)window).CurrentPage.GetType();
                    window.Close();
                };
                // The upper-case switch opens the page for changing the active database. Unlike
                // the start without arguments, it shows no connection-failure box, as the count
                // checked below proves.
                Assert.Equal(0, RunMain("/CHANGEACTIVETS"));
                Assert.Equal(typeof(ChangeActiveTsDbPage), shownPage);

                // A switch it does not know, and one given too few arguments, end in the error
                // message and exit code 1.
                Assert.Equal(1, RunMain("/NoSuchSwitch"));
                // This is a different switch from /setactivelocaltsdb above, and one argument is
                // too few for it.
                Assert.Equal(1, RunMain("/SetActiveLocalTs", "Tools"));
                // Texts holds every box shown in this test, so these two errors are its only
                // boxes.
                Assert.Equal(new[] { AppResources.TSAUI_TS_ADMIN_ERROR, AppResources.TSAUI_TS_ADMIN_ERROR }, boxes.Texts);
                Assert.Equal(Dns.GetHostName() + "\\ECSQLEXPRESS\\Other", TsManager.GetActiveTsDbSpec().SqlDbSpec);
            }
        }

        [Fact]
        public void EachLinkOfTheHomePageLeadsToItsPage()
        {
            Ui.OnStaThread(EachLinkOfTheHomePageLeadsToItsPageOnSta);
        }

        private void EachLinkOfTheHomePageLeadsToItsPageOnSta()
        {
            // The Explorer is built directly on the home page with the disabled server, without
            // going through Main.
            using (new HostConfig())
            using (MessageBoxes boxes = new MessageBoxes())
            using (Explorer explorer = new Explorer(new TsDbHomePage(HostConfig.NoServer())))
            {
                explorer.Show();
                Assert.IsType<TsDbHomePage>(explorer.CurrentPage);

                // Ui.Click finds the control depth-first by Name or by Text, so both control names
                // and resource titles work.
                Ui.Click(explorer, "createTsLink");
                Assert.IsType<CreateTsDbPage>(explorer.CurrentPage);
                Ui.Click(explorer, "backButton");
                Assert.IsType<TsDbHomePage>(explorer.CurrentPage);

                Ui.Click(explorer, "migrateFfTsLink");
                Assert.IsType<MigrateFfTsPage>(explorer.CurrentPage);
                // The navigation pane's link back to the database list.
                Ui.Click(explorer, AppResources.TSAUI_TS_DATABASES_TITLE);
                Assert.IsType<TsDbHomePage>(explorer.CurrentPage);

                Ui.Click(explorer, "createTsFromBackupLink");
                Assert.IsType<CreateTsFromBackupPage>(explorer.CurrentPage);
                Ui.Click(explorer, "cancelButton");
                Assert.IsType<TsDbHomePage>(explorer.CurrentPage);

                Assert.Empty(boxes.Texts);

                // Both ways of choosing a server report that the search for SQL Server instances
                // found none: browsing for the active database, and the instance page.
                Ui.Click(explorer, AppResources.TSAUI_ACTIVE_TS_DATABASE_TITLE);
                Assert.IsType<ChangeActiveTsDbPage>(explorer.CurrentPage);
                // A message box is modal, so Click returns only after the harness timer has
                // recorded and closed it. The timer still ticks in the modal loop on this thread.
                Ui.Click(explorer, "browseButton");
                // Assert.Single proves the browse showed exactly one box; StartsWith allows detail
                // after the resource text.
                Assert.StartsWith(AppResources.TSAUI_ENUM_LOCAL_INSTANCES_FAIL, Assert.Single(boxes.Texts));
                Ui.Click(explorer, "cancelButton");
                Assert.IsType<TsDbHomePage>(explorer.CurrentPage);

                Ui.Click(explorer, "browseDbInstButton");
                Assert.IsType<SelectServerInstancePage>(explorer.CurrentPage);
                // The instance page's failure box arrives only after queued work is pumped, and it
                // becomes the second text.
                MessageBoxes.PumpUntil(() => boxes.Texts.Count > 1);
                Assert.StartsWith(AppResources.TSAUI_ENUM_LOCAL_INSTANCES_FAIL, boxes.Texts[1]);
                Assert.Equal(0, ((ListView)Ui.Find(explorer, "servInstList")).Items.Count);
            }
        }

        [Fact]
        public void EachLinkOfADatabasePageLeadsToItsPageAndImportStaysBehindTheLicence()
        {
            Ui.OnStaThread(EachLinkOfADatabasePageLeadsToItsPageAndImportStaysBehindTheLicenceOnSta);
        }

        private void EachLinkOfADatabasePageLeadsToItsPageAndImportStaysBehindTheLicenceOnSta()
        {
            using (new HostConfig())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                DbServer server = HostConfig.NoServer();
                // Schema 46 is an old schema: its page offers the upgrade.
                using (Explorer explorer = new Explorer(new AdminExistingTsHomePage(server, new MidaNiaDb("Old", server, 46, 0))))
                {
                    explorer.Show();
                    // Each pair is a link name and the page that link must open. After each one,
                    // the back button must return to the database's page.
                    foreach (var link in new[] {
                        Tuple.Create("renameLink", typeof(RenameTsDbPage)),
                        Tuple.Create("deleteLink", typeof(DeleteTsPage)),
                        Tuple.Create("backupLink", typeof(BackupTsPage)),
                        Tuple.Create("restoreLink", typeof(RestoreTsBackupPage)),
                        Tuple.Create("upgradeLink", typeof(UpgradeTsPage)) })
                    {
                        Ui.Click(explorer, link.Item1);
                        Assert.IsType(link.Item2, explorer.CurrentPage);
                        Ui.Click(explorer, "backButton");
                        Assert.IsType<AdminExistingTsHomePage>(explorer.CurrentPage);
                    }
                }

                // The active spec checked below is built from this database name and the server's
                // machine and instance.
                using (Explorer explorer = new Explorer(new AdminExistingTsHomePage(server, new MidaNiaDb("Tools", server, 47, 0))))
                {
                    explorer.Show();
                    // The import link names the translator plug-in found beside the program; the
                    // host's licence refuses the import, so the page stays.
                    Control importLink = Ui.Find(explorer, "0");
                    // The control whose name or text is "0" must be shown and enabled, so the
                    // licence refusal happens on click rather than by hiding the link.
                    Assert.True(importLink.Visible && importLink.Enabled);
                    Ui.Click(explorer, "0");
                    // The refused import leaves the page as it was. The empty Texts after this
                    // block shows that it shows no box either.
                    Assert.IsType<AdminExistingTsHomePage>(explorer.CurrentPage);

                    Ui.Click(explorer, "activeLink");
                    Assert.IsType<TsDbHomePage>(explorer.CurrentPage);
                    Assert.Equal("nosuchhost.invalid\\ECSQLEXPRESS\\Tools", TsManager.GetActiveTsDbSpec().SqlDbSpec);
                }
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void APageGoesOnFromItsProgressPageOnSuccessAndAfterAnError()
        {
            Ui.OnStaThread(APageGoesOnFromItsProgressPageOnSuccessAndAfterAnErrorOnSta);
        }

        private void APageGoesOnFromItsProgressPageOnSuccessAndAfterAnErrorOnSta()
        {
            using (HostConfig config = new HostConfig())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                DbServer server = HostConfig.NoServer();
                using (Explorer explorer = new Explorer(new AdminExistingTsHomePage(server, new MidaNiaDb("Tools", server, 47, 0))))
                {
                    explorer.Show();
                    // No server answers, so the backup fails: its error is shown and the backup
                    // page comes back.
                    Ui.Click(explorer, "backupLink");
                    Ui.Find(explorer, "backupDestTextBox").Text = Path.Combine(config.Folder, "Tools.tdb");
                    Ui.Click(explorer, "backupButton");
                    Assert.IsType<BackupTsProgressPage>(explorer.CurrentPage);
                    // When the work fails, the backup page comes back, and that is the condition
                    // pumped for.
                    MessageBoxes.PumpUntil(() => explorer.CurrentPage is BackupTsPage);
                    Assert.StartsWith(AppResources.TSAUI_BACKUP_TS_ERROR, Assert.Single(boxes.Texts));

                    // Work that succeeds goes on to the page its completion names.
                    Page page = explorer.CurrentPage;
                    // The first delegate is the work and the second runs once it succeeds. Here
                    // the work does nothing and success moves on to the home page.
                    page.Go(new ProgressPage("", "", "", delegate { }, delegate { page.Go(new TsDbHomePage(server)); }, server));
                    MessageBoxes.PumpUntil(() => explorer.CurrentPage is TsDbHomePage);

                    // A progress page entered again holds the user there until its new run ends.
                    var gate = new System.Threading.ManualResetEvent(true);
                    // The gate starts set, so the first run ends at once and CanLeave turns true.
                    ProgressPage progress = new ProgressPage("", "", "", delegate { gate.WaitOne(); }, delegate { }, server);
                    explorer.Go(progress);
                    MessageBoxes.PumpUntil(() => progress.CanLeave());
                    explorer.GoBack();
                    // Resetting the gate makes the run that GoForward starts block in WaitOne.
                    gate.Reset();
                    explorer.GoForward();
                    // GoBack is refused while that run is going, so the progress page stays
                    // current.
                    explorer.GoBack();
                    Assert.Same(progress, explorer.CurrentPage);
                    // Setting the gate lets the blocked run end before the explorer is disposed.
                    gate.Set();
                    MessageBoxes.PumpUntil(() => progress.CanLeave());
                }
            }
        }

        [Fact]
        public void AnUnreachableImportDestinationIsReported()
        {
            Ui.OnStaThread(AnUnreachableImportDestinationIsReportedOnSta);
        }

        private void AnUnreachableImportDestinationIsReportedOnSta()
        {
            using (new HostConfig())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // This machine's default instance, where no SQL Server listens.
                DbServer server = new DbServer("localhost", "");
                // The first translator the loader finds is used, so the list must hold at least
                // one.
                var translators = new MidaNia.Data.External.Translator.TranslatorMgr().Translators;
                // The server is this machine's default instance (empty instance name), where no
                // SQL Server listens.
                using (Explorer explorer = new Explorer(new ImportDataPage(server, new MidaNiaDb("Tools", server, 47, 0), translators[0])))
                {
                    explorer.Show();
                    Ui.Find(explorer, "toolkitNameTextBox").Text = "Kit";
                    // The click handler is not public, so it is invoked through reflection with a
                    // null sender.
                    typeof(ImportDataPage).GetMethod("importButton_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(explorer.CurrentPage, new object[] { null, EventArgs.Empty });
                    // Exactly one box is shown, its text equals the import-error resource with
                    // nothing added, and the page stays.
                    Assert.Equal(AppResources.TSAUI_IMPORT_ERROR, Assert.Single(boxes.Texts));
                    Assert.IsType<ImportDataPage>(explorer.CurrentPage);
                }
            }
        }

        [Fact]
        public void BadBackupFilesAreReported()
        {
            Ui.OnStaThread(BadBackupFilesAreReportedOnSta);
        }

        private void BadBackupFilesAreReportedOnSta()
        {
            using (HostConfig config = new HostConfig())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                string badBackup = Path.Combine(config.Folder, "bad.tdb");
                File.WriteAllText(badBackup, "not a backup");
                DbServer server = HostConfig.NoServer();

                using (Explorer explorer = new Explorer(new TsDbHomePage(server)))
                {
                    explorer.Show();
                    // A .tdb file dropped on the database list is restored at once.
                    DataObject files = new DataObject(DataFormats.FileDrop, new[] { badBackup });
                    // The drop handler is invoked directly with a FileDrop data object naming the
                    // bad .tdb file.
                    typeof(TsDbHomePage).GetMethod("tsDbList_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(explorer.CurrentPage, new object[] { null, new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.All) });
                    Assert.Single(boxes.Texts);
                    Assert.StartsWith(AppResources.TSAUI_RESTORE_TS_ERROR, boxes.Texts[0]);
                }

                using (Explorer explorer = new Explorer(new RestoreTsBackupPage(server, new MidaNiaDb("Tools", server, 47, 0))))
                {
                    explorer.Show();
                    Ui.Find(explorer, "backupFileTextBox").Text = badBackup;
                    Ui.Click(explorer, "restoreButton");
                    // Texts still holds the box from the drop, so two entries mean the restore
                    // button added exactly one. Only the second is checked.
                    Assert.Collection(boxes.Texts, text => { }, text => { });
                    Assert.StartsWith(AppResources.TSAUI_INVALID_TS_BACKUP, boxes.Texts[1]);
                    Assert.IsType<RestoreTsBackupPage>(explorer.CurrentPage);
                }
            }
        }
    }
}
