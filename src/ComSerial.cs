/*
 * Wraps one named serial port at 9600 baud for line-based text exchange. The constructor opens the
 * port only when the name is among the ports the system reports; otherwise it shows an error box
 * and leaves the port unset. Both send methods write text without adding a line terminator. Both
 * read methods block on ReadLine for up to the five-second timeout and strip carriage returns and
 * line feeds.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

	/// <summary> 			
	/// Enables the use of the Serial Port connections.
	/// Messages sent with SendMessage are prefixed with '@', and GetMessage
	/// only returns received lines that start with '@' (without the prefix).
	/// </summary>
    
    public class ComSerial
    {
        /// <summary>
        /// Stays null when the requested name was not found, which is why Close checks for null
        /// before closing.
        /// </summary>
        private SerialPort port;
        private string comName = "COM3";

        public ComSerial(string ComName)
        {
            comName = ComName;
            bool portFound = false;
            foreach (string s in SerialPort.GetPortNames())
            {
                if (s == ComName)
                {
                    portFound = true;
                    break;
                }
            }

            if (!portFound)
            {
                MessageBox.Show("Error. Unable to connect to '" + ComName + "'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the baud rate is given, so the other port settings keep the SerialPort
            // defaults.
            port = new SerialPort(comName, 9600);

            port.ReadTimeout = 5000;
            port.Open();
            port.Handshake = Handshake.None;
        }
        /// <summary> 			
        /// Close this instance.
        /// </summary>
        public void Close()
        {
            if (port != null && port.IsOpen)
                port.Close();
        }
        public void SendMessage(string message)
        {
            port.Write("@" + message);
        }
        public void SendNormalMessage(string message)
        {
            port.Write(message);
        }
        public string GetMessage()
        {
            string message = string.Empty;
            try
            {
                // A timeout, a null or closed port, or any other read error is swallowed, and the
                // method then returns an empty string.
                message = port.ReadLine().Replace("\n", string.Empty);
                message = message.Replace("\r", string.Empty);

                
                // An empty line makes Substring throw, and the catch turns that into an empty
                // result; for "@OK\r\n" the method returns "OK", for "OK" it returns "".
                if (message.Substring(0,1) == "@")
                {
                    //Mandamos el mensaje recibido y eliminamos el @
                    return message.Substring(1);
                }
                else
                {
                    message = string.Empty;
                }
            }
            catch
            { }
            return message;
        }
        public string GetNormalMessage()
        {
            string message = string.Empty;
            try
            {
                message = port.ReadLine().Replace("\n", string.Empty);
                message = message.Replace("\r", string.Empty);
                return message;
            }
            catch
            { }
            return message;
        }

    }
