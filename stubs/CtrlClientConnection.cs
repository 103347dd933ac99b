// Stand-in for the host's library: the control that edits the options of a connection to a remote instance.
using Scada.Client;
using System.ComponentModel;

namespace Scada.Forms.Controls
{
    /// <summary>
    /// Represents a control for editing connection options.
    /// </summary>
    public class CtrlClientConnection : UserControl
    {
        private readonly TextBox txtName = new() { Name = "txtName" };
        private readonly TextBox txtHost = new() { Name = "txtHost" };
        private readonly NumericUpDown numPort = new() { Name = "numPort", Maximum = ushort.MaxValue };
        private readonly TextBox txtUsername = new() { Name = "txtUsername" };
        private readonly TextBox txtPassword = new() { Name = "txtPassword", UseSystemPasswordChar = true };
        private readonly TextBox txtInstance = new() { Name = "txtInstance" };
        private readonly NumericUpDown numTimeout = new() { Name = "numTimeout", Maximum = int.MaxValue };
        private ConnectionOptions connectionOptions;


        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public CtrlClientConnection()
        {
            GroupBox gbConnection = new() { Name = "gbConnection", Text = "Connection Options", Dock = DockStyle.Fill };
            Control[] editors = [txtName, txtHost, numPort, txtUsername, txtPassword, txtInstance, numTimeout];
            string[] labels = ["Name", "Server", "Port", "Username", "Password", "Instance", "Timeout, ms"];

            for (int i = 0; i < editors.Length; i++)
            {
                gbConnection.Controls.Add(new Label { Name = "lbl" + editors[i].Name.Substring(3), Text = labels[i],
                    Location = new Point(10, 22 + 50 * i), AutoSize = true });
                editors[i].Location = new Point(13, 40 + 50 * i);
                editors[i].Width = 378;
                gbConnection.Controls.Add(editors[i]);

                if (editors[i] is NumericUpDown numericUpDown)
                    numericUpDown.ValueChanged += ctrl_Changed;
                else
                    editors[i].TextChanged += ctrl_Changed;
            }

            Controls.Add(gbConnection);
            Size = new Size(404, 462);
        }


        /// <summary>
        /// Gets or sets the edited options.
        /// </summary>
        [Browsable(false)]
        public ConnectionOptions ConnectionOptions
        {
            get
            {
                return connectionOptions;
            }
            set
            {
                connectionOptions = null;
                ConnectionOptions options = value ?? new ConnectionOptions();
                txtName.Text = options.Name;
                txtHost.Text = options.Host;
                numPort.Value = options.Port;
                txtUsername.Text = options.Username;
                txtPassword.Text = options.Password;
                txtInstance.Text = options.Instance;
                numTimeout.Value = options.Timeout;
                connectionOptions = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the instance can be edited.
        /// </summary>
        public bool InstanceEnabled
        {
            get => txtInstance.Enabled;
            set => txtInstance.Enabled = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the name can be edited.
        /// </summary>
        public bool NameEnabled
        {
            get => txtName.Enabled;
            set => txtName.Enabled = value;
        }


        /// <summary>
        /// Occurs when the options have been changed.
        /// </summary>
        public event EventHandler ConnectionOptionsChanged;


        private void ctrl_Changed(object sender, EventArgs e)
        {
            if (connectionOptions != null)
            {
                connectionOptions.Name = txtName.Text;
                connectionOptions.Host = txtHost.Text;
                connectionOptions.Port = Convert.ToInt32(numPort.Value);
                connectionOptions.Username = txtUsername.Text;
                connectionOptions.Password = txtPassword.Text;
                connectionOptions.Instance = txtInstance.Text;
                connectionOptions.Timeout = Convert.ToInt32(numTimeout.Value);
                ConnectionOptionsChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
