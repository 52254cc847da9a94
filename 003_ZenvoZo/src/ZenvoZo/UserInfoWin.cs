using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenvoZo
{
    /// <summary>
    /// A contact's picture and details, shown at a given point.
    /// </summary>
    internal class UserInfoWin : Form
    {
        public UserInfoWin(Client client, Point location)
        {
            PictureBox picture = new PictureBox();
            picture.Location = new Point(8, 8);
            picture.Size = new Size(64, 64);
            picture.SizeMode = PictureBoxSizeMode.StretchImage;
            if (client.PicReceived)
                picture.Image = Image.FromStream(new MemoryStream(client.buffer));

            Label details = new Label();
            details.Name = "details";
            details.Location = new Point(80, 8);
            details.Size = new Size(260, 90);
            details.Text = "Name: " + client.Get_User.Substring(0, client.Get_User.IndexOf('[')) +
                "\r\nPersonal message: " + client.pm + "\r\nDepartment: " + client.dept +
                "\r\nE-mail: " + client.email + "\r\nPhone: " + client.phoneno;

            Controls.Add(picture);
            Controls.Add(details);
            ClientSize = new Size(350, 106);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            Location = location;
            Text = "User Info";
        }
    }
}
