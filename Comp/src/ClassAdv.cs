/*
 * Shows a downloaded image in a fixed-size picture box pinned to the bottom-right corner of its
 * parent. InitPanel must run first, because it stores the box in the static field that
 * ShowAdvertisement later writes to. ShowAdvertisement saves the download as adv.png next to the
 * executable, reads it back and shows a copy; any failure is swallowed and the box keeps its old
 * image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net.Http;
using System.Data.Sql;

namespace Comp
{
    public class ClassAdv
    {
        public ClassAdv()
        {

        }
        private static PictureBox picBox;

        public static void InitPanel(int ParentWidth, int ParentHeight, PictureBox pic)
        {
            picBox = pic;
            picBox.BackColor = Color.White;
            picBox.Width = 320;
            picBox.Height = 240;
            picBox.SizeMode = PictureBoxSizeMode.Zoom;
            // For an 800 by 600 parent, Top = 600 - 240 - 46 = 314 and Left = 800 - 320 - 21 =
            // 459; the anchor keeps these gaps when the parent is resized.
            picBox.Top = ParentHeight - picBox.Height - 46;
            picBox.Left = ParentWidth - picBox.Width - 21;
            picBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            picBox.Visible = true;
            picBox.Cursor = Cursors.Hand;


            ToolTip tp = new ToolTip();
            tp.SetToolTip(picBox, "vendor.example");

        }

        public static async void ShowAdvertisement()
        {
            string url = "https://ads.vendor.example/api/adv";
            string FileName = Application.StartupPath + @"\adv.png";

            HttpClient client = new HttpClient();

            try
            {
                HttpResponseMessage response = await client.GetAsync(url);
                FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                await response.Content.CopyToAsync(fs);
                fs.Close();

                using (FileStream f = new FileStream(FileName, FileMode.Open))
                using (Image img = Image.FromStream(f))
                {
                    // Image.FromStream needs its stream to stay open while the image lives, so the
                    // box gets a Bitmap copy and the file can close.
                    picBox.Image = new Bitmap(img);
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// The Bitmap keeps FilePath locked while the image lives. A bad path throws to the caller,
        /// so the method only ever returns true.
        /// </summary>
        public static bool ShowPicture(string FilePath, PictureBox pic)
        {
            Image sample = new Bitmap(FilePath);
            pic.Image = sample;
            pic.Invalidate();
            return true;
        }




    }
}
