/*
 * Collects a crash report for an exception and lets the user send it. ShowErrorReport builds the
 * report text with BuildReport, which walks the exception chain through AppendExceptionInfo and
 * then adds runtime and assembly details. It stores that text on a fresh ErrorReportForm and shows
 * the form modally. When the dialog closes with OK, the report and the user's fields are posted
 * over HTTP, and ReportRequest checks the response under a progress dialog. If any of that throws,
 * a shorter string built from the form fields is handed to Process.Start instead, and the form is
 * disposed on every path.
 */
namespace ErrorReporting {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Dialogs.Progress;
    using Localization;
    using Messages;
    using RoadBed;
    using RoadBed.Properties;
    using TextWindows;

    /// <summary>
    /// Modal dialog whose internal text boxes are filled and read by ShowErrorReport. reportText
    /// holds the full report, which is not shown in a field but appears through the link label's
    /// text window and in the posted body.
    /// </summary>
    internal class ErrorReportForm : Form {
        private string reportText;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Button sendButton;
        internal TextBox commentsTextBox;
        private LinkLabel showReportLinkLabel;
        private Label reportContentsLabel;
        private Label warningLabel;
        private Label commentsLabel;
        internal TextBox productInfoTextBox;
        internal TextBox emailTextBox;
        internal TextBox reportIdTextBox;
        private Label productInfoLabel;
        private Label emailLabel;
        private Label reportIdLabel;
        private Label descriptionLabel;
        private Label titleLabel;

        /// <summary>
        /// Writes one exception's message, full type name, source, throwing method name and stack
        /// trace. If there is an inner exception, it adds a heading line and the same block for it
        /// by recursion, so a chain of three exceptions yields three blocks, outermost first.
        /// </summary>
        private static void AppendExceptionInfo(Exception exception, StringBuilder builder) {
            builder.AppendLine(exception.Message);
            builder.AppendLine();
            builder.AppendLine(exception.GetType().FullName);
            builder.AppendLine();
            builder.Append(ResourceLookup.GetString(361146));
            builder.AppendLine(exception.Source);
            builder.Append(ResourceLookup.GetString(361166));
            builder.AppendLine(exception.TargetSite.Name);
            builder.AppendLine();
            builder.AppendLine(exception.StackTrace);
            builder.AppendLine();
            if (exception.InnerException != null) {
                builder.AppendLine(ResourceLookup.GetString(361194));
                builder.AppendLine();
                AppendExceptionInfo(exception.InnerException, builder);
            }
        }

        private static string BuildReport(Exception exception) {
            StringBuilder builder;
            builder = new StringBuilder();
            AppendExceptionInfo(exception, builder);
            // After the exception blocks comes one line per runtime fact. IntPtr.Size is 4 in a
            // 32-bit process and 8 in a 64-bit one, and WorkingSet is in bytes.
            builder.AppendLine(ResourceLookup.GetString(361228));
            builder.AppendLine();
            builder.AppendLine(string.Format(ResourceLookup.GetString(361338), Environment.OSVersion));
            builder.AppendLine(string.Format(ResourceLookup.GetString(361370), Environment.ProcessorCount));
            builder.AppendLine(string.Format(ResourceLookup.GetString(361412), IntPtr.Size));
            builder.AppendLine(string.Format(ResourceLookup.GetString(361450), Environment.Version));
            builder.AppendLine(string.Format(ResourceLookup.GetString(361488), Environment.WorkingSet));
            builder.AppendLine(string.Format(ResourceLookup.GetString(361522), Application.ProductName));
            builder.AppendLine(string.Format(ResourceLookup.GetString(361550), Assembly.GetExecutingAssembly().GetName().Version));
            builder.AppendLine(string.Format(ResourceLookup.GetString(361594), Thread.CurrentThread.CurrentCulture.ToString()));
            builder.AppendLine(string.Format(ResourceLookup.GetString(361622), Thread.CurrentThread.CurrentUICulture.ToString()));
            builder.AppendLine();
            builder.AppendLine(ResourceLookup.GetString(361654));
            // Lists every assembly loaded into the current AppDomain at the time of the report,
            // each as full name, code base and a separator line.
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            int index = 0;
            while (index < assemblies.Length) {
                builder.AppendLine(assemblies[index].FullName);
                builder.AppendLine(assemblies[index].GetName().CodeBase);
                builder.AppendLine(ResourceLookup.GetString(361764));
                index++;
            }
            string str = builder.ToString();
            return str;
        }

        public ErrorReportForm() {
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// The report is kept in a field rather than a control, so both the link handler and the
        /// send path read the same text set by SetReportText.
        /// </summary>
        public string GetReportText() {
            string text = this.reportText;
            return text;
        }

        public void SetReportText(string text) {
            reportText = text;
        }

        /// <summary>
        /// Runs the whole flow synchronously on the calling thread. Only the send button returns
        /// OK, so closing the window any other way skips sending and just disposes the form.
        /// </summary>
        public static void ShowErrorReport(Exception exception) {
            ErrorReportForm form = new ErrorReportForm();
            try {
                form.reportIdTextBox.Text = ResourceLookup.GetString(361874);
                form.emailTextBox.Text = string.Empty;
                // productInfo is kept in a local, so the posted body uses the text computed here,
                // while the fallback string reads the editable text box, which the user may have
                // changed.
                string productInfo = string.Format(ResourceLookup.GetString(361966), Application.ProductName, Assembly.GetExecutingAssembly().GetName().Version);
                form.productInfoTextBox.Text = productInfo;
                form.SetReportText(BuildReport(exception));
                if (form.ShowDialog() == DialogResult.OK) {
                    try {
                        ReportRequest reportRequest = new ReportRequest();
                        reportRequest.request = (HttpWebRequest)WebRequest.Create(new Uri(ResourceLookup.GetString(361990)));
                        reportRequest.request.Method = ResourceLookup.GetString(362078);
                        reportRequest.request.Headers.Add(HttpRequestHeader.AcceptLanguage, ResourceLookup.GetString(362090));
                        reportRequest.request.Headers.Add(HttpRequestHeader.AcceptCharset, ResourceLookup.GetString(362140));
                        reportRequest.request.Headers.Add(HttpRequestHeader.AcceptEncoding, ResourceLookup.GetString(362212));
                        reportRequest.request.ContentType = ResourceLookup.GetString(362292);
                        reportRequest.request.KeepAlive = true;
                        reportRequest.request.Accept = ResourceLookup.GetString(362362);
                        // The body is built in memory first so its exact byte length is known for
                        // ContentLength before the request stream is opened.
                        using (MemoryStream stream = new MemoryStream()) {
                            // Encoding.Default is the system's ANSI code page, so characters
                            // outside it are replaced in the plain copy of the report; the Base64
                            // copy below encodes UTF-8 bytes and keeps them.
                            using (StreamWriter writer = new StreamWriter(stream, Encoding.Default)) {
                                writer.Write(ResourceLookup.GetString(362600));
                                writer.Write(ResourceLookup.GetString(362640), form.emailTextBox.Text);
                                writer.Write(ResourceLookup.GetString(362672), productInfo);
                                writer.Write(ResourceLookup.GetString(362704), form.commentsTextBox.Text);
                                string escapedReport = form.GetReportText().Replace(ResourceLookup.GetString(362736), ResourceLookup.GetString(362742));
                                // The report goes in twice: once with the replacement above
                                // applied, then, after a line of 70 underscores, as Base64 of its
                                // UTF-8 bytes.
                                writer.Write(ResourceLookup.GetString(362748), escapedReport, new string('_', 70), Convert.ToBase64String(Encoding.UTF8.GetBytes(form.GetReportText())));
                                writer.Flush();
                            }
                            // ToArray still returns the bytes after disposing the writer has
                            // closed the MemoryStream.
                            byte[] buffer = stream.ToArray();
                            // With Expect100Continue off, chunking off and ContentLength set, the
                            // headers and the whole buffer go out in one request without waiting
                            // for an interim reply.
                            reportRequest.request.ServicePoint.Expect100Continue = false;
                            reportRequest.request.ContentLength = buffer.Length;
                            reportRequest.request.SendChunked = false;
                            reportRequest.request.Referer = new Uri(ResourceLookup.GetString(361990)).AbsoluteUri;
                            reportRequest.request.AllowAutoRedirect = true;
                            // The body is written here on the calling thread, before the progress
                            // dialog appears; only reading the response runs under it.
                            Stream requestStream = reportRequest.request.GetRequestStream();
                            requestStream.Write(buffer, 0, buffer.Length);
                            requestStream.Close();
                        }
                        // Any exception in this block, whether a network failure while the body is
                        // sent or the response is read, or a status other than OK, falls through to
                        // the mail-link path.
                        ProgressDialog.RunWithProgress(RoadBed.Properties.Resources.sSendingReport, false, new Action(reportRequest.CheckResponse));
                    } catch {
                        // Builds the fallback string from the report id, product info and comments
                        // text boxes, each with two text replacements applied; the report text
                        // itself is not included.
                        string uriString = string.Format(ResourceLookup.GetString(362790), new object[] { form.reportIdTextBox.Text, form.productInfoTextBox.Text.Replace(ResourceLookup.GetString(362864), ResourceLookup.GetString(362872)).Replace(ResourceLookup.GetString(362888), ResourceLookup.GetString(362894)), form.commentsTextBox.Text.Replace(ResourceLookup.GetString(362904), ResourceLookup.GetString(362912)).Replace(ResourceLookup.GetString(362928), ResourceLookup.GetString(362934)) });
                        // Strings longer than 0x7d5 characters are cut to exactly that length,
                        // which may split a replaced sequence.
                        if (uriString.Length > 0x7d5) {
                            uriString = uriString.Substring(0, 0x7d5);
                        }
                        // A failure to start the fallback is ignored, and the method returns
                        // without the success message; the finally block still disposes the form.
                        try {
                            Process.Start(uriString);
                        } catch (Exception) {
                        }
                        return;
                    }
                    // Reached only when the response arrived with status OK.
                    MessageBoxes.ShowMessageWithOptions(Resources.sErrorSendOk, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } finally {
                if (form != null) {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows the stored report in a separate modal text window and disposes that window once it
        /// closes.
        /// </summary>
        private void OnShowReportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            DisplayTextWindow window = new DisplayTextWindow();
            try {
                window.textBox.Text = this.GetReportText();
                window.ShowDialog();
            } finally {
                if (window != null) {
                    window.Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out ten rows in a four-column table where the second column and the ninth row take
        /// the spare space, so the comments box grows with the form. The send button carries
        /// DialogResult.OK, which closes the modal form with that result, and the report id box is
        /// read-only.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorReportForm));
            tableLayoutPanel = new TableLayoutPanel();
            sendButton = new Button();
            commentsTextBox = new TextBox();
            showReportLinkLabel = new LinkLabel();
            reportContentsLabel = new Label();
            warningLabel = new Label();
            commentsLabel = new Label();
            productInfoTextBox = new TextBox();
            emailTextBox = new TextBox();
            reportIdTextBox = new TextBox();
            productInfoLabel = new Label();
            emailLabel = new Label();
            reportIdLabel = new Label();
            descriptionLabel = new Label();
            titleLabel = new Label();
            this.tableLayoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.sendButton, 3, 9);
            this.tableLayoutPanel.Controls.Add(this.commentsTextBox, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.showReportLinkLabel, 2, 7);
            this.tableLayoutPanel.Controls.Add(this.reportContentsLabel, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.warningLabel, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.commentsLabel, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.productInfoTextBox, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.emailTextBox, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.reportIdTextBox, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.productInfoLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.emailLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.reportIdLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.titleLabel, 0, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(6, 6);
            this.tableLayoutPanel.Name = ResourceLookup.GetString(362944);
            this.tableLayoutPanel.RowCount = 10;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size = new Size(0x25a, 0x1f3);
            this.tableLayoutPanel.TabIndex = 0;
            this.sendButton.DialogResult = DialogResult.OK;
            this.sendButton.ImeMode = ImeMode.NoControl;
            this.sendButton.Location = new Point(0x1dd, 0x1d9);
            this.sendButton.Name = ResourceLookup.GetString(362982);
            this.sendButton.Size = new Size(0x7a, 0x17);
            this.sendButton.TabIndex = 0x13;
            this.sendButton.Text = ResourceLookup.GetString(363000);
            this.sendButton.UseVisualStyleBackColor = true;
            this.commentsTextBox.AcceptsReturn = true;
            this.commentsTextBox.AcceptsTab = true;
            this.tableLayoutPanel.SetColumnSpan(this.commentsTextBox, 4);
            this.commentsTextBox.Dock = DockStyle.Fill;
            this.commentsTextBox.Location = new Point(3, 0x128);
            this.commentsTextBox.Multiline = true;
            this.commentsTextBox.Name = ResourceLookup.GetString(363036);
            this.commentsTextBox.ScrollBars = ScrollBars.Vertical;
            this.commentsTextBox.Size = new Size(0x254, 0xab);
            this.commentsTextBox.TabIndex = 0x12;
            this.showReportLinkLabel.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.showReportLinkLabel, 2);
            this.showReportLinkLabel.Dock = DockStyle.Fill;
            this.showReportLinkLabel.ImeMode = ImeMode.NoControl;
            this.showReportLinkLabel.Location = new Point(0x15c, 0x115);
            this.showReportLinkLabel.Name = ResourceLookup.GetString(363072);
            this.showReportLinkLabel.Size = new Size(0xfb, 0x10);
            this.showReportLinkLabel.TabIndex = 0x11;
            this.showReportLinkLabel.TabStop = true;
            this.showReportLinkLabel.Text = ResourceLookup.GetString(363110);
            this.showReportLinkLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.showReportLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnShowReportLinkClicked);
            this.reportContentsLabel.AutoSize = true;
            this.reportContentsLabel.Dock = DockStyle.Fill;
            this.reportContentsLabel.ImeMode = ImeMode.NoControl;
            this.reportContentsLabel.Location = new Point(3, 0x115);
            this.reportContentsLabel.Name = ResourceLookup.GetString(363184);
            this.reportContentsLabel.Size = new Size(0x89, 0x10);
            this.reportContentsLabel.TabIndex = 0x10;
            this.reportContentsLabel.Text = ResourceLookup.GetString(363200);
            this.reportContentsLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.tableLayoutPanel.SetColumnSpan(this.warningLabel, 4);
            this.warningLabel.Dock = DockStyle.Fill;
            this.warningLabel.ImeMode = ImeMode.NoControl;
            this.warningLabel.Location = new Point(3, 0xe7);
            this.warningLabel.Name = ResourceLookup.GetString(363242);
            this.warningLabel.Size = new Size(0x254, 0x2e);
            this.warningLabel.TabIndex = 15;
            this.warningLabel.Text = ResourceLookup.GetString(363258);
            this.warningLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.commentsLabel.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.commentsLabel, 4);
            this.commentsLabel.Dock = DockStyle.Fill;
            this.commentsLabel.Font = new Font(ResourceLookup.GetString(363610), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.commentsLabel.ImeMode = ImeMode.NoControl;
            this.commentsLabel.Location = new Point(3, 0xd7);
            this.commentsLabel.Name = ResourceLookup.GetString(363626);
            this.commentsLabel.Size = new Size(0x254, 0x10);
            this.commentsLabel.TabIndex = 14;
            this.commentsLabel.Text = ResourceLookup.GetString(363642);
            this.commentsLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.tableLayoutPanel.SetColumnSpan(this.productInfoTextBox, 3);
            this.productInfoTextBox.Dock = DockStyle.Fill;
            this.productInfoTextBox.Location = new Point(0x92, 0xbd);
            this.productInfoTextBox.Name = ResourceLookup.GetString(363744);
            this.productInfoTextBox.Size = new Size(0x1c5, 0x17);
            this.productInfoTextBox.TabIndex = 13;
            this.tableLayoutPanel.SetColumnSpan(this.emailTextBox, 3);
            this.emailTextBox.Dock = DockStyle.Fill;
            this.emailTextBox.Location = new Point(0x92, 160);
            this.emailTextBox.Name = ResourceLookup.GetString(363766);
            this.emailTextBox.Size = new Size(0x1c5, 0x17);
            this.emailTextBox.TabIndex = 12;
            this.tableLayoutPanel.SetColumnSpan(this.reportIdTextBox, 3);
            this.reportIdTextBox.Dock = DockStyle.Fill;
            this.reportIdTextBox.Location = new Point(0x92, 0x83);
            this.reportIdTextBox.Name = ResourceLookup.GetString(363796);
            this.reportIdTextBox.ReadOnly = true;
            this.reportIdTextBox.Size = new Size(0x1c5, 0x17);
            this.reportIdTextBox.TabIndex = 11;
            this.productInfoLabel.AutoSize = true;
            this.productInfoLabel.Dock = DockStyle.Fill;
            this.productInfoLabel.ImeMode = ImeMode.NoControl;
            this.productInfoLabel.Location = new Point(3, 0xba);
            this.productInfoLabel.Name = ResourceLookup.GetString(363822);
            this.productInfoLabel.Size = new Size(0x89, 0x1d);
            this.productInfoLabel.TabIndex = 10;
            this.productInfoLabel.Text = ResourceLookup.GetString(363838);
            this.productInfoLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.emailLabel.AutoSize = true;
            this.emailLabel.Dock = DockStyle.Fill;
            this.emailLabel.ImeMode = ImeMode.NoControl;
            this.emailLabel.Location = new Point(3, 0x9d);
            this.emailLabel.Name = ResourceLookup.GetString(363852);
            this.emailLabel.Size = new Size(0x89, 0x1d);
            this.emailLabel.TabIndex = 9;
            this.emailLabel.Text = ResourceLookup.GetString(363868);
            this.emailLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.reportIdLabel.AutoSize = true;
            this.reportIdLabel.Dock = DockStyle.Fill;
            this.reportIdLabel.ImeMode = ImeMode.NoControl;
            this.reportIdLabel.Location = new Point(3, 0x80);
            this.reportIdLabel.Name = ResourceLookup.GetString(363888);
            this.reportIdLabel.Size = new Size(0x89, 0x1d);
            this.reportIdLabel.TabIndex = 8;
            this.reportIdLabel.Text = ResourceLookup.GetString(363904);
            this.reportIdLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.tableLayoutPanel.SetColumnSpan(this.descriptionLabel, 4);
            this.descriptionLabel.Dock = DockStyle.Fill;
            this.descriptionLabel.ImeMode = ImeMode.NoControl;
            this.descriptionLabel.Location = new Point(3, 0x3d);
            this.descriptionLabel.Name = ResourceLookup.GetString(363918);
            this.descriptionLabel.Size = new Size(0x254, 0x43);
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = resources.GetString(ResourceLookup.GetString(363934));
            this.descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.tableLayoutPanel.SetColumnSpan(this.titleLabel, 4);
            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.Font = new Font(ResourceLookup.GetString(363960), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.titleLabel.ImeMode = ImeMode.NoControl;
            this.titleLabel.Location = new Point(3, 0);
            this.titleLabel.Name = ResourceLookup.GetString(363976);
            this.titleLabel.Size = new Size(0x254, 0x3d);
            this.titleLabel.TabIndex = 6;
            this.titleLabel.Text = ResourceLookup.GetString(363992);
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x266, 0x1ff);
            base.Controls.Add(this.tableLayoutPanel);
            base.Font = new Font(ResourceLookup.GetString(364328), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject(ResourceLookup.GetString(364344));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = ResourceLookup.GetString(364368);
            base.Padding = new Padding(6);
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = ResourceLookup.GetString(364428);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Wraps the prepared request so CheckResponse can be passed as a parameterless Action to
        /// the progress dialog.
        /// </summary>
        private sealed class ReportRequest {
            public HttpWebRequest request;

            /// <summary>
            /// Blocks until the server answers. GetResponse itself throws for error statuses and
            /// network failures, and any other status that is not OK is turned into an exception
            /// here.
            /// </summary>
            public void CheckResponse() {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode != HttpStatusCode.OK) {
                    throw new NotSupportedException();
                }
            }
        }
    }
}
