using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace dummyReader
{
    /// <summary>
    /// The program's main window. It opens one FormMain per instance saved in the settings file,
    /// or one with its own defaults when none is saved, opens new ones, and saves the open ones
    /// when the program is left. An instance window closed by the user is deleted, so it is not
    /// saved again.
    /// </summary>
    public class FormInstances : Form
    {
        public const string SETTINGS_FILE = "instances.xml";
        private readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Instance>));
        private readonly List<FormMain> instances = new List<FormMain>();

        public FormInstances()
        {
            Button buttonNewInstance = new Button();
            buttonNewInstance.Text = "New Instance";
            buttonNewInstance.Dock = DockStyle.Fill;
            buttonNewInstance.Click += (sender, e) => OpenInstance(null);
            Controls.Add(buttonNewInstance);
            ClientSize = new Size(240, 40);
            Text = "Stats Reader";
            Load += FormInstances_Load;
        }

        private void FormInstances_Load(object sender, EventArgs e)
        {
            List<Instance> saved = new List<Instance>();
            if (File.Exists(SETTINGS_FILE))
            {
                using (StreamReader reader = new StreamReader(SETTINGS_FILE))
                {
                    saved = (List<Instance>)serializer.Deserialize(reader);
                }
            }
            foreach (Instance instance in saved)
            {
                OpenInstance(instance);
            }
            if (saved.Count == 0)
            {
                OpenInstance(null);
            }
        }

        private void OpenInstance(Instance instance)
        {
            FormMain form = new FormMain();
            form.Settings(instance ?? form.GetInstance());
            form.FormClosed += (sender, e) => instances.Remove(form);
            instances.Add(form);
            form.Show();
        }

        /// <summary>
        /// Leaving the program: Globals.exit keeps the instance windows from asking, and each
        /// sends its final heartbeat as it closes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            Globals.exit = true;
            List<Instance> open = instances.ConvertAll(form => form.GetInstance());
            foreach (FormMain form in instances.ToArray())
            {
                form.Close();
            }
            using (StreamWriter writer = new StreamWriter(SETTINGS_FILE))
            {
                serializer.Serialize(writer, open);
            }
        }
    }
}
