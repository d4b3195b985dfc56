/*
 * Dialog that shows a message, grows to fit the text and offers a View Log button when a log path
 * is given; the constructor only stores the values and Load applies them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Builder.Base.Logging
{
    public partial class MessageOutForm : Form
    {
        private string message;
        private string title;
        private string logFile;

        public MessageOutForm(string message,string title,string logFile)
        {

            InitializeComponent();

            this.title = title;
            this.message = message;
            this.logFile = logFile;


        }
        private void MessageOutForm_Load(object sender, EventArgs e)
        {

            Text = title;
            msgText.Text = message;

             // The margins between the form's client area and the text box are measured first so
             // the form can grow by the same amount as the box; at the designed sizes they are 44
             // wide and 51 high.
             int formNonClientWidth = ClientSize.Width - msgText.ClientSize.Width;
             int formNonClientHeight = ClientSize.Height - msgText.ClientSize.Height;

             Size msgSize = TextRenderer.MeasureText(msgText.Text, msgText.Font);
             // The box only grows: a message measuring 400×20 gives a 400×50 box and a 444×101
             // form.
             int newWidth = msgSize.Width > msgText.ClientSize.Width ? msgSize.Width : msgText.ClientSize.Width;
             int newHeight = msgSize.Height > msgText.ClientSize.Height ? msgSize.Height : msgText.ClientSize.Height;

             msgText.ClientSize = new Size(newWidth, newHeight);
             ClientSize = new Size(newWidth + formNonClientWidth, newHeight + formNonClientHeight);

            // move Ok button to the lower right corner

             newWidth = okBtn.ClientSize.Width;
             newHeight = okBtn.ClientSize.Height;

            // At the designed sizes extraW = 60+22 = 82 and extraH = 25+10 = 35, so OK lands at
            // (202, 66) and View Log at (120, 66).
            int extraW = newWidth + formNonClientWidth/2;
            int extraH = newHeight + formNonClientHeight / 5;

            int x = ClientSize.Width - extraW;
            int y = ClientSize.Height - extraH;
            okBtn.Location = new Point(x, y);

            // place next to Ok for view log button
            viewLogBtn.Location = new Point(x - extraW, y);
            // A null or empty path hides the button, so its click handler runs only when a path is
            // set.
            viewLogBtn.Visible = !string.IsNullOrEmpty(logFile);






        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void viewLogBtn_Click(object sender, EventArgs e)
        {

            System.Diagnostics.Process.Start("notepad.exe", logFile);

        }
    }
}
