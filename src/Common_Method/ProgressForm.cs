/*
 * Shows a modal window that runs caller-supplied work on a BackgroundWorker, which starts once the
 * form is first shown. The work reports back through SetProgress, SetErrorProgress and
 * SetOtherMessage, and each of these runs its control update on the UI thread. The error calls set
 * a flag. At completion, that flag and the worker's cancelled and error states together choose the
 * dialog result. While the worker runs, closing the form only requests cancellation; the form
 * really closes after the worker completes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common_Method
{
    /// <summary>
    /// Runs DoWork on a background worker and shows its steps. ShowDialog returns OK when the work
    /// ended without an error line (the form closes itself), Abort when an error line was shown
    /// (the form stays open until the user closes it) and Cancel when the work was cancelled.
    /// </summary>
    public class ProgressForm : Form
    {
        /// <summary>
        /// The form itself is passed as sender, so the work can call the progress methods and poll
        /// CancellationPending without holding its own reference to the form.
        /// </summary>
        public delegate void DoWorkEventHandler(ProgressForm sender, DoWorkEventArgs e);

        public event DoWorkEventHandler DoWork;
        /// <summary>
        /// Passed to RunWorkerAsync, so the work reads it as e.Argument.
        /// </summary>
        public object Argument;
        public string DefaultStatusText;    // shown under the bar until the work sets its own text
        public string CancellingText;       // shown under the bar once Cancel was pressed
        public string MessageBoxCaption;    // the caller's caption for message boxes about this work
        public bool AddDateTimeInfo;        // each line starts with the date and time

        private readonly BackgroundWorker worker = new BackgroundWorker();
        private readonly ProgressBar progressBar_Progress = new ProgressBar();
        private readonly Label label_Other = new Label();
        private readonly ListBox listBox_Steps = new ListBox();
        private readonly Button button_Cancel = new Button();
        private bool hasError;
        /// <summary>
        /// Stays Cancel until the work completes. FormClosing copies it into DialogResult, which is
        /// what ShowDialog returns.
        /// </summary>
        private DialogResult result = DialogResult.Cancel;

        public ProgressForm()
        {
            Size = new Size(600, 360);
            StartPosition = FormStartPosition.CenterParent;
            progressBar_Progress.SetBounds(10, 10, 565, 20);
            progressBar_Progress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label_Other.SetBounds(10, 35, 565, 20);
            listBox_Steps.SetBounds(10, 60, 565, 220);
            listBox_Steps.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listBox_Steps.HorizontalScrollbar = true;
            button_Cancel.SetBounds(495, 290, 80, 25);
            button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Cancel.Text = "Cancel";
            // While the work runs, this button only requests cancellation, and the work must
            // notice CancellationPending itself. After completion the button just closes the form.
            button_Cancel.Click += (s, e) => { if (worker.IsBusy) worker.CancelAsync(); else Close(); };
            // Click handlers run in the order they were added, so the cancel request has already
            // been made when this one runs. IsBusy stays true until the worker completes, so the
            // cancelling text still appears.
            button_Cancel.Click += (s, e) => { if (worker.IsBusy && CancellingText != null) label_Other.Text = CancellingText; };
            Controls.AddRange(new Control[] { progressBar_Progress, label_Other, listBox_Steps, button_Cancel });

            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, e) => { if (DoWork != null) DoWork(this, e); };
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            // Shown handlers run in the order they were added, so the default text is set before
            // the worker starts.
            Shown += (s, e) => { if (DefaultStatusText != null) label_Other.Text = DefaultStatusText; };
            // The worker starts only once the form is shown, so the window handle already exists
            // when the work's first Invoke call arrives.
            Shown += (s, e) => worker.RunWorkerAsync(Argument);
            FormClosing += (s, e) =>
            {
                // Refusing the close while busy keeps the window alive for the work's pending
                // Invoke calls. Worker_RunWorkerCompleted calls Close again once the work has
                // ended.
                if (worker.IsBusy)
                {
                    worker.CancelAsync();
                    e.Cancel = true;
                    return;
                }
                DialogResult = result;
            };
        }

        public bool CancellationPending
        {
            get { return worker.CancellationPending; }
        }

        public void SetProgress(int percent, string message)
        {
            // A ProgressBar throws when Value is outside Minimum to Maximum (0 to 100 by default),
            // so the percent is clamped first; for example, 150 becomes 100 and -5 becomes 0.
            OnUI(() => { progressBar_Progress.Value = Math.Max(0, Math.Min(100, percent)); AddLine(message); });
        }

        public void SetProgress(long current, long total)
        {
            // Uses long arithmetic, so large byte counts do not overflow before the division. For
            // example, current 3 of total 8 gives 300/8 = 37, and a total of 0 or less shows as
            // 100.
            OnUI(() => progressBar_Progress.Value = total <= 0 ? 100 : (int)Math.Max(0, Math.Min(100, current * 100 / total)));
        }

        public void SetProgress(string message)
        {
            OnUI(() => AddLine(message));
        }

        public void SetErrorProgress(string message)
        {
            // The flag is set at once, on the calling thread, and is read only when the work
            // completes, where it turns a normal finish into Abort.
            hasError = true;
            OnUI(() => AddLine(message));
        }

        public void SetErrorProgress(int percent, string message)
        {
            hasError = true;
            SetProgress(percent, message);
        }

        public void SetStyleMarquee(bool on)
        {
            OnUI(() => progressBar_Progress.Style = on ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks);
        }

        public void SetOtherMessage(string message)
        {
            OnUI(() => label_Other.Text = message);
        }

        private void AddLine(string message)
        {
            if (AddDateTimeInfo) message = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + message;
            listBox_Steps.Items.Add(message);
            // Scrolls so that the newest line is the top visible item, which keeps the latest step
            // in view.
            listBox_Steps.TopIndex = listBox_Steps.Items.Count - 1;
        }

        private void OnUI(Action action)
        {
            // Invoke is synchronous, so the worker thread waits until the control has been
            // updated. Calls made on the UI thread run directly.
            if (InvokeRequired) Invoke(action); else action();
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown from the work surfaces here as e.Error and becomes an error line
            // rather than a crash.
            if (e.Error != null)
            {
                hasError = true;
                AddLine(CombineString.ExceptionForProgressBar("", ShowException.GetExceptionMessage(e.Error)));
            }
            button_Cancel.Text = "Close";
            // Cancellation is checked before the error flag, so work that was cancelled after
            // showing errors still returns Cancel. With errors and no cancel, the form stays open
            // with the lines visible until the user presses Close.
            if (e.Cancelled)
            {
                result = DialogResult.Cancel;
                Close();
            }
            else if (hasError)
            {
                result = DialogResult.Abort;
            }
            else
            {
                result = DialogResult.OK;
                Close();
            }
        }
    }
}
