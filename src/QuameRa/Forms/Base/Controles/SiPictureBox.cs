/*
 * Wraps a picture box in a user control with buttons and a context menu to load an image from a
 * file, paste it, edit it in an external program or clear it. Each source ends by assigning
 * pictureBox.Image. Every source but clearing raises ImageChanged, while clearing raises
 * ImageDeleted. ReadOnly hides the buttons and cancels the context menu, and Rounded clips the
 * whole control to an ellipse during painting. Pasting first reads raw 32-bit DIB data off the
 * clipboard and otherwise falls back to the standard clipboard image. Editing writes a temporary
 * PNG, waits for the editor to exit and reloads the file.
 */
using QuameRa.Forms.Base.Extensions;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuameRa.Forms.Base.Controles
{

    public partial class SiPictureBox : UserControl, ISiInputControl
    {

        #region Propriedades

        /// <summary>
        /// ReadOnly only hides the buttons and blocks the context menu; the Imagem and bImagem
        /// setters still change the picture. Setting it to false shows the button panel again even
        /// if MostrarBotoes was false.
        /// </summary>
        private bool _readOnly;
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
                buttonDel.Visible = panelBotoes.Visible = !_readOnly;
            }
        }
        /// <summary>
        /// Toggles only the button panel; the delete button stays tied to ReadOnly.
        /// </summary>
        public bool MostrarBotoes
        {
            get => panelBotoes.Visible;
            set => panelBotoes.Visible = value;
        }

        #endregion

        #region Construtor

        public SiPictureBox()
        {
            InitializeComponent();
            // Without this style, assigning Color.Transparent to BackColor throws, so the style
            // must be set first.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// The designer wires both the folder button and the Abrir menu item here. ImageChanged is
        /// raised only after a successful load. A failure, such as an unreadable file, shows its
        /// message as a tooltip on the folder button.
        /// </summary>
        public virtual void buttonPesquisar_Click(object sender, EventArgs e)
        {
            try
            {

                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.FileName = string.Empty;
                openFileDialog1.Title = "Selecione a imagem";
                openFileDialog1.InitialDirectory = Application.StartupPath;
                openFileDialog1.Filter = "Arquivos de Imagem (*.bmp, *.jpg, *.jpeg, *.png)|*.bmp;*.jpg;*.jpeg;*.png";
                DialogResult result = openFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    pictureBox.Load(openFileDialog1.FileName);
                    ImageChanged?.Invoke(this, e);
                }

            }
            catch (Exception ex)
            {
                toolTip1.Show(ex.Message, buttonPesquisar);
            }
        }

        /// <summary>
        /// The setter raises ImageChanged on every assignment, including null or the same image.
        /// </summary>
        public Image Imagem
        {
            get
            {
                return pictureBox.Image;
            }
            set
            {
                pictureBox.Image = value;
                ImageChanged?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Converts through the ToBytes and ToImage extensions; the setter raises ImageChanged like
        /// Imagem does.
        /// </summary>
        public byte[] bImagem
        {
            get
            {
                return pictureBox.Image.ToBytes();
            }

            set
            {

                pictureBox.Image = value.ToImage();
                ImageChanged?.Invoke(this, new EventArgs());
            }
        }
        public string Caption
        {
            get
            {
                return labelCaption.Text;
            }
            set
            {
                labelCaption.Text = value;
            }
        }
        public bool Rounded { get; set; }

        protected override void OnPaint(PaintEventArgs pevent)
        {

            // On each paint, Rounded hides the buttons and caption and clips the control to the
            // ellipse inscribed in ClientSize, for example 158 by 134. The old Region is disposed
            // only after the new one is in place.
            if (Rounded)
            {
                panelBotoes.Visible = buttonDel.Visible = labelCaption.Visible = false;
                //define o modo borda = arredondado
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
                    var antiga = Region;
                    Region = new Region(path);
                    antiga?.Dispose();
                }
            }

            base.OnPaint(pevent);
        }
        /// <summary>
        /// GetImageFromClipboard can return null, which clears the picture and still raises
        /// ImageChanged.
        /// </summary>
        public virtual void buttonColar_Click(object sender, EventArgs e)
        {
            try
            {
                pictureBox.Image = GetImageFromClipboard();
                ImageChanged?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                toolTip1.Show(ex.Message, buttonColar);
            }
        }

        /// <summary>
        /// Clearing raises ImageDeleted rather than ImageChanged, so listeners that track every
        /// change need both events.
        /// </summary>
        public virtual void buttonDel_Click(object sender, EventArgs e)
        {
            pictureBox.Image = null;
            ImageDeleted?.Invoke(this, e);
        }

        public event DeleteImageHandler ImageDeleted;

        public delegate void DeleteImageHandler(object sender, EventArgs e);

        public event ChangeImageHandler ImageChanged;

        public delegate void ChangeImageHandler(object sender, EventArgs e);

        public PictureBoxSizeMode SizeMode
        {
            get
            {
                return pictureBox.SizeMode;
            }

            set
            {
                pictureBox.SizeMode = value;
            }
        }

        #endregion

        #region ISiInputControl

        public bool Obrigatorio { get; set; }

        public bool TabEnter { get; set; }

        public string Description { get; set; }

        public string SValue { get; }
        #endregion
        #region Métodos Auxiliares

        /// <summary>
        /// Returns null when the clipboard is empty. Uses the DIB data when it holds 32 bits per
        /// pixel, and otherwise falls back to the standard clipboard image, which can also be null.
        /// </summary>
        private Image GetImageFromClipboard()
        {
            if (Clipboard.GetDataObject() == null)
                return null;

            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Dib))
            {

                var dib = ((MemoryStream)Clipboard.GetData(DataFormats.Dib)).ToArray();

                // Reads the bitmap info header: width at offset 4, signed height at 8, bits per
                // pixel at 14.
                int width = BitConverter.ToInt32(dib, 4);
                int height = BitConverter.ToInt32(dib, 8);
                var bpp = BitConverter.ToInt16(dib, 14);
                // Only 32-bit DIBs are decoded here; other depths go on to the ContainsImage
                // fallback.
                if (bpp == 32)
                {
                    // Pins the array so the pixel pointer handed to the Bitmap stays valid until
                    // it is freed.
                    var gch = GCHandle.Alloc(dib, GCHandleType.Pinned);
                    Bitmap bmp = null;
                    try
                    {
                        //os pixels vêm depois do cabeçalho, e das três máscaras de cor quando um cabeçalho de 40 bytes indica BI_BITFIELDS (3)
                        int headerSize = BitConverter.ToInt32(dib, 0);
                        // Example: a 40-byte header with compression 3 puts the pixels at offset
                        // 52, while a 124-byte header puts them at offset 124.
                        var ptr = new IntPtr((long)gch.AddrOfPinnedObject() + headerSize + (headerSize == 40 && BitConverter.ToInt32(dib, 16) == 3 ? 12 : 0));
                        // Each row is width * 4 bytes, so 100 pixels give a stride of 400;
                        // Math.Abs turns a negative top-down height into a row count.
                        bmp = new Bitmap(width, Math.Abs(height), width * 4, PixelFormat.Format32bppArgb, ptr);
                        // The copy owns its own pixels, so it stays valid after the finally block
                        // unpins the array and disposes the wrapping bmp. A positive height means
                        // rows are stored bottom-up, and Rotate180FlipX amounts to a vertical flip
                        // that turns them upright.
                        var orienteImagem = new Bitmap(bmp);
                        //altura negativa: as linhas já vêm de cima para baixo
                        if (height > 0)
                            orienteImagem.RotateFlip(RotateFlipType.Rotate180FlipX);
                        return orienteImagem;
                    }
                    finally
                    {
                        gch.Free();
                        bmp?.Dispose();
                    }
                }
            }

            // The fallback for non-32-bit data or when no DIB is offered.
            if (Clipboard.ContainsImage())
            {
                return Clipboard.GetImage();
            }

            return null;
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Saves the current image to a temporary PNG, opens it in Paint and shows the waiting
        /// label. It then awaits the editor's exit, reloads the file and raises ImageChanged. The
        /// temp file is deleted and the label hidden whether or not this succeeds.
        /// </summary>
        private async void buttonEditar_Click(object sender, EventArgs e)
        {
            string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The name carries a timestamp down to the second.
            FileInfo fileTemp = new FileInfo(Path.Combine(appdata, $"tempImage_{DateTime.Now:yyyyMMddHHmmss}.png"));

            try
            {

                // With no image, Save throws, and the catch reports it in a message box.
                pictureBox.Image.Save(fileTemp.FullName,ImageFormat.Png);

                //inicia aplicação associada ao arquivo temporário
                ProcessStartInfo paintInfo = new ProcessStartInfo("mspaint", fileTemp.FullName);
                Process paint = new Process();
                paint.StartInfo = paintInfo;

                //mostra painel de espera
                labelEditando.Visible = true;

                //aguarda o processo do editor terminar em thread
                await Task.Factory.StartNew(() =>
                {
                    // Starting and waiting in a background task keeps the UI thread free. The
                    // await resumes on the UI context, so the picture box is updated from that
                    // thread.
                    using (paint)
                    {
                        paint.Start();
                        paint.WaitForExit();
                    }
                });

                // pega imagem alterada
                Image newimage;
                // Image.FromFile holds the file open until it is disposed. Copying it into a new
                // Bitmap releases the file, so the Delete in finally can succeed.
                using (var imagemArquivo = Image.FromFile(fileTemp.FullName))
                    newimage = new Bitmap(imagemArquivo);

                //mostra na imagem
                pictureBox.Image = newimage;

                //despara evento
                ImageChanged?.Invoke(this, e);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro ao editar imagem", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // Deletion errors are ignored so that the waiting label is always hidden.
                try { fileTemp.Delete(); } catch { };
                labelEditando.Visible = false;
            }
        }

        private void buttonWebCam_Click(object sender, EventArgs e)
        {

        }

        private void buttonScanner_Click(object sender, EventArgs e)
        {

        }

        public void SetBackGroundColor()
        {

        }


        #endregion

        /// <summary>
        /// A read-only control refuses to open its context menu, which blocks the open, paste, edit
        /// and clear items.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = ReadOnly;
        }
    }
}
