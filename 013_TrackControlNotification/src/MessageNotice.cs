/*
 * Shows a topmost popup for a NoticeItem: the caption comes from its title, the form is placed at
 * a random spot on the primary screen, then the large icon, message text and sound are applied.
 * The private Show(NoticeItem) overload only fills the content and does not make the form visible,
 * so the caller still has to show it; the Ok button closes it.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Reflection;

namespace TrackControl.Notification
{
    public partial class MessageNotice : DevExpress.XtraEditors.XtraForm
    {
        public MessageNotice(NoticeItem ni)
        {
            InitializeComponent();
            Text  = ni.Title;

            SetRandomLocation();

            Show(ni);
        }

        private void Show(NoticeItem ni)
        {
            if (ni.IconLarge != null)
                pePopup.Image = General.ImageConvert.byteArrayToImage(ni.IconLarge);

            meMess.Text = ni.MesPopup;

            if (ni.SoundName != null && ni.SoundName.Length > 0)
            {
                General.ResourceWorker rw = new General.ResourceWorker(
                                            Assembly.GetExecutingAssembly());
                rw.PlaySound(ni.SoundName);
            }

            Application.DoEvents();
        }

        /// <summary>
        /// Устанавливает окно с оповещением в случайном положении
        /// </summary>
        private void SetRandomLocation()
        {
            int left  = 50;
            int right = 100;

            System.Random ran = new System.Random();

            // Random.Next excludes its upper bound and throws when that bound is below 50, so the
            // screen must be at least 100 px wider and 150 px taller than the form; e.g. a
            // 1920x1080 screen and a 520x240 form give X in 50..1349 and Y in 50..739.
            int rcX = ran.Next(left, Screen.PrimaryScreen.Bounds.Width - Width - left);
            int rcY = ran.Next(left, Screen.PrimaryScreen.Bounds.Height - Height - right);
            Location = new System.Drawing.Point(rcX, rcY);
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
