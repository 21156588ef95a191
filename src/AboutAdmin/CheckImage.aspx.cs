/*
 * Serves a four-digit image verification code. Page_Load draws random digits from MakePassword and
 * stores them in Session["CheckNum"] for the administrator login control to compare. It paints
 * them as dark red text on a white 40 by 15 bitmap and writes the GIF bytes as the whole response.
 */
namespace WebDeliver.AboutAdmin
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		CheckImage 的摘要说明。
    /// </summary>
    public class CheckImage : System.Web.UI.Page
    {
        protected HtmlForm Form1;

        /// <summary>
        /// 生成指定位数的密码
        /// </summary>
        /// <param name="passchars">密码字符池</param>
        /// <param name="pwdlen">生成密码的位数</param>
        /// <returns></returns>
        public static string MakePassword(string passchars, int pwdlen)
        {
            string outpass = "";

            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < pwdlen; i++)
                {
                    random.GetBytes(buffer);
                    int iRandNum = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)passchars.Length);
                    outpass += passchars[iRandNum];
                }
            }
            return outpass;
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            string CodeString = "0123456789";
            string checkCode = MakePassword(CodeString, 4);

            Session["CheckNum"] = checkCode;  //当然是保存到session中以供验证正确性。

            //以下是生成图片的代码
            string fT = "宋体";   //定义字体
            int f_height = 11;      //定义字体大小
            // Ten pixels per character, so four digits give a 40-pixel width.
            int i_width = 10 * checkCode.Length; //定义图片的宽度，依验证码而定
            int i_height = 15;      //定义图片的高度
            Color f_color = Color.White;    //定义字体颜色
            Color b_color = Color.DarkRed;  //定义图片的背影颜色
            System.Drawing.Font _Font = new Font(fT, f_height, FontStyle.Bold);

            //开始生成图片
            Bitmap bitmap = new Bitmap(i_width, i_height, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(bitmap);
            Rectangle _Rectangle = new Rectangle(0, 0, i_width, i_height);
            using (SolidBrush fBrush = new SolidBrush(f_color), bBrush = new SolidBrush(b_color))
            {
                // fBrush (white) fills the background and bBrush (dark red) draws the digits,
                // offset 2 pixels from the top-left corner.
                g.FillRectangle(fBrush, _Rectangle);
                g.DrawString(checkCode, _Font, bBrush, 2, 2);
            }
            //以下代码把生成的图片以GIF的格式写入一个内存流中，然后以二进制文件的形式全部输出。
            MemoryStream ms = new MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);

            g.Dispose();
            bitmap.Dispose();
            _Font.Dispose();

            // ClearContent drops any page markup already buffered, so only the image bytes are
            // sent. Response.End then stops the page from rendering after them.
            Response.ClearContent();
            Response.ContentType = "image/GIF";
            Response.BinaryWrite(ms.ToArray());
            Response.End();
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
