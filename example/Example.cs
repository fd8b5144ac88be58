/*
 * Builds a small window that opens the port named by the first argument, else COM3, sends the text
 * box's line on each Send click, shows the reply in the label and closes the port once the form
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Sends the text box's line with '@' and shows the reply in the label.
/// Usage: Example.exe [port name]
/// </summary>
public static class Example
{
    [STAThread]
    public static void Main(string[] args)
    {
        ComSerial com = new ComSerial(args.Length > 0 ? args[0] : "COM3");
        Form form = new Form { Text = "ComSerial example" };
        TextBox text = new TextBox { Location = new Point(10, 10), Width = 180 };
        FlatButton send = new FlatButton { Text = "Send", Location = new Point(200, 8), Height = 30 };
        send.MouseOverColor = Color.LightBlue;
        send.MouseDownColor = Color.SteelBlue;
        Label reply = new Label { Location = new Point(10, 50), Width = 270 };
        send.Click += (s, e) =>
        {
            // The newline ends the line, and the reply is read on the UI thread straight after
            // sending.
            com.SendMessage(text.Text + "\n");
            reply.Text = com.GetMessage();
        };
        form.FormClosed += (s, e) => com.Close();
        form.Controls.AddRange(new Control[] { text, send, reply });
        Application.Run(form);
    }
}
