/*
 * Starts the desktop application by widening the allowed TLS protocols, preparing Windows Forms
 * rendering and hooking two global exception handlers. When LicenseService.ReadSettingFlag is set,
 * a license check runs first. Main then starts preferences, shows the import prompt and runs the
 * main form. CheckLicense retries itself with cleared tokens when the server answers but rejects
 * the session. A finally block stops preferences and removes the handlers on every exit path.
 */
namespace App.Startup
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using RoadBed.Exceptions;
    using App.Preferences;
    using Bootstrap;
    using Dialogs;
    using ErrorReporting;
    using Licensing;
    using MainShell;
    using Messages;

    internal static class Bootstrap2
    {
        /// <summary>
        /// OR-ed into SecurityProtocol only in the first attempt in Main; the first catch retries
        /// without it.
        /// </summary>
        private const System.Net.SecurityProtocolType Tls13 = (System.Net.SecurityProtocolType)12288;

        /// <summary>
        /// Returns true when the account is usable. It makes sure a token exists, then sends a
        /// usage report if a check is due, or else fetches account info. If that step fails while
        /// PingServer succeeds, both tokens are cleared and the method calls itself, so the
        /// empty-token test starts a browser authorization. If the server does not answer, it
        /// returns false and leaves the tokens in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool CheckLicense()
        {
            if (string.IsNullOrEmpty(LicenseService.AccessToken))
                LicenseService.AuthorizeWithBrowser(false);
            // When the report succeeds, control takes the else branch, so a due check still ends
            // by fetching account info.
            if (LicenseService.IsCheckDue() && !LicenseService.SendUsageReport())
            {
                if (LicenseService.PingServer())
                {
                    LicenseService.AccessToken = string.Empty;
                    LicenseService.RefreshToken = string.Empty;
                    return CheckLicense();
                }
                else
                    return false;
            }
            else
            {
                if (LicenseService.FetchAccountInfo() != null)
                    return true;
                else if (LicenseService.PingServer())
                {
                    LicenseService.AccessToken = string.Empty;
                    LicenseService.RefreshToken = string.Empty;
                    return CheckLicense();
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {
            // Each attempt ORs a smaller protocol set into the current value. If the setter throws
            // for an unsupported flag, the next catch drops the newest protocol and tries again. A
            // final failure is ignored so startup continues.
            try
            {
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Ssl3
                    | System.Net.SecurityProtocolType.Tls
                    | System.Net.SecurityProtocolType.Tls11
                    | System.Net.SecurityProtocolType.Tls12
                    | Tls13;
            }
            catch
            {
                try
                {
                    System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Ssl3
                        | System.Net.SecurityProtocolType.Tls
                        | System.Net.SecurityProtocolType.Tls11
                        | System.Net.SecurityProtocolType.Tls12;
                }
                catch
                {
                    try
                    {
                        System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Ssl3
                            | System.Net.SecurityProtocolType.Tls
                            | System.Net.SecurityProtocolType.Tls11;
                    }
                    catch { }
                }
            }

            CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture.Clone() as System.Globalization.CultureInfo;
            // Both rendering settings must be applied before any window is created, so they come
            // before the license dialogs and forms.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            TypeInitializer.Trigger();
            // Hooked before the license check and import prompt, so exceptions raised there also
            // reach these handlers.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Bootstrap2.Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Bootstrap2.CurrentDomain_UnhandledException);
            try
            {
                if (LicenseService.ReadSettingFlag)
                {
                    // A failed check returns here, and the finally block still runs Stop and
                    // unhooks the handlers.
                    if (!CheckLicense())
                        return;
                }
                UserPreferences.Instance.Start();
                // The main form runs only when the import prompt returns true; otherwise Main
                // falls through to cleanup.
                if (ImportDialog.PromptImport())
                {
                    Application.Run(new MainForm());
                }
            }
            catch (System.OperationCanceledException e)
            {
                // A cancellation that propagates to Main ends startup with just its message
                // instead of an error report.
                MessageBoxes.ShowMessage(e.Message);
            }
            finally
            {
                UserPreferences.Instance.Stop();
                // A new delegate removes the handler because delegates for the same static method
                // compare equal.
                AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(Bootstrap2.CurrentDomain_UnhandledException);
                Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(Bootstrap2.Application_ThreadException);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // A version mismatch gets its own message, while signature and format errors share the
            // load-error text. Returning early keeps these file errors out of the error report.
            if (e.Exception is WrongVersionException)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sFileVersionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (e.Exception is WrongSignatureException)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sFileLoadError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (e.Exception is WrongFormatException)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sFileLoadError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ErrorReportForm.ShowErrorReport(e.Exception);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is WrongVersionException)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sFileVersionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (e.ExceptionObject is WrongSignatureException)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sFileLoadError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (e.ExceptionObject is WrongFormatException)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sFileLoadError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ExceptionObject is typed as object, so this cast yields null when something other
            // than an Exception was thrown.
            ErrorReportForm.ShowErrorReport(e.ExceptionObject as Exception);
        }
    }
}
