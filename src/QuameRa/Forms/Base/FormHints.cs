/*
 * Runs a guided tour over another form using a black borderless overlay at the given opacity. For
 * each SiDicaItem in turn, the overlay gets a see-through hole over the item's control, a blue
 * frame and a balloon tooltip, optionally beside an assistant picture in its own topmost window.
 * HintIndex is the shared cursor: showing the form and any key except Escape or Left move it
 * forward, and Left moves it back. Escape, or running past the end, closes both windows.
 */
using QuameRa.Common.Extensions;
using QuameRa.Forms.Base;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuameRa.Forms.Base
{
	public class FormHints : Form
	{

		private Panel PainelTransparente { get; set; }
		private Form PicAssistente { get; set; }
		public Form FormPai { get; set; }
		public List<SiDicaItem> Lista { get; set; }
		public Image Assistente { get; set; }

		int HintIndex;
		int LastHintIndex;

		ToolTip toolTip1;

		private IContainer components = null;

		public static FormHints Show(Form _parent, double _opacity, List<SiDicaItem> _lista)
		{
			var form = new FormHints(_parent, _opacity, _lista);
			form.ShowDialog();
			return form;
		}

		public FormHints(Form _parent, double _opacity, List<SiDicaItem> _lista)
		{
			InitializeComponent();

			// Starting at -1 lets the first ++HintIndex in OnShown land on item 0.
			HintIndex = -1;
			LastHintIndex = -9;

			// Anything painted Magenta becomes see-through, which is how the hole over each
			// control is made; the black background under Opacity gives the shading.
			TransparencyKey = Color.Magenta;
			AllowTransparency = true;
			BackColor = Color.Black;

			FormPai = _parent;
			Opacity = _opacity;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			Size = FormPai.Size;
			Bounds = FormPai.Bounds;
			Lista = _lista;

			Location = FormPai.PointToScreen(Point.Empty);
			KeyPreview = true;
			KeyDown += FormHints_KeyDown;
		}

		public FormHints(Form _parent, double _opacity, List<SiDicaItem> _lista, Image _assistente) : this(_parent, _opacity, _lista)
		{
			Assistente = _assistente;
		}

		void FormHints_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				Close();
				if (PicAssistente != null && !PicAssistente.IsDisposed)
					PicAssistente.Close();
				return;
			}

			if (e.KeyData == Keys.Left)
			{
				//mover para dica anterior (se for o primeiro, mostrar a mesma)
				if (HintIndex <= 0)
				{
					MostrarDica(0);
					return;
				}

				HintIndex--;
				//se a dica não tiver controle ou não estiver visivel, pular para a anterior
				while (Lista[HintIndex].Control?.Visible != true && HintIndex > 0)
				{
					HintIndex--;
				}
				MostrarDica(HintIndex);
				return;
			}

			//se for passar para a proxima (ou iniciar pela primeira) com as dicas finalizadas, fechar
			MostrarDica(++HintIndex);
		}

		private void MostrarDica(int index)
		{
			// Negative indexes show item 0. Items with no control, or hidden and not forced, are
			// skipped by recursing with ++HintIndex, so HintIndex ends on the item actually shown.
			index = index < 0 ? 0 : index;

			if (Lista.Count > index)
			{
				if (Lista[index].Control != null)
				{
					// This must come before the Visible test, because a control on an unselected
					// page reports not visible and would be skipped.
					if (Lista[index].Control is TabPage)
					{
						//se for tabpage, tentar mudar para o tabcontrol que o contém
						TabPage tab = Lista[index].Control as TabPage;
						var tabControl = tab.Parent as TabControl;
						if (tabControl != null)
						{
							//mudar para a tabpage para exibir os itens
							tabControl.SelectedTab = tab;
						}
					}

					if (Lista[index].Control.Visible || Lista[index].ForcarExibicao)
					{
						Invalidate();
						if(toolTip1 != null)
						{
							toolTip1.RemoveAll();
							toolTip1.Dispose();
						}
						// A new ToolTip is made for each hint and the old one disposed, so no
						// balloon from the previous hint remains.
						toolTip1 = new ToolTip(components);
						if (PainelTransparente == null)
							PainelTransparente = new Panel();

						toolTip1.RemoveAll();

						if (PicAssistente != null && !PicAssistente.IsDisposed)
							PicAssistente.Close();

						Rectangle window = FormPai.RectangleToScreen(FormPai.ClientRectangle);
						var pontoC = Lista[index].Control.PointToScreen(Point.Empty);

						int vOffSet = window.Top - this.Top;
						int hOffSet = window.Left - this.Left;

						// This reduces to the control's screen position minus the overlay's: a
						// control at (300, 250) with the overlay at (100, 80) lands at (200, 170).
						var novoPonto = new Point(pontoC.X - window.Left + hOffSet, pontoC.Y - window.Top + vOffSet);
						
						PainelTransparente.Size = Lista[index].Control.Size;
						PainelTransparente.BackColor = Color.Magenta;
						PainelTransparente.Location = novoPonto;
						// Parenting the Magenta panel to the overlay at the control's spot and
						// size makes that area see-through.
						PainelTransparente.Parent = this;
						//pinta o que o Invalidate e o painel deixaram pendente, para não apagar o foco desenhado a seguir
						Update();
						//mostrando o foco no elemento
						using (Graphics g = CreateGraphics())
						{
							int lineWidth = 5;
							// The pen is centered on the path, so a 10-pixel pen on a rectangle 5
							// pixels outside the control gives a frame that ends exactly at the
							// control's edge. It is drawn once, so any repaint of the overlay
							// loses it.
							var pponto = new Point(novoPonto.X - lineWidth, novoPonto.Y - lineWidth);
							using (var pen = new Pen(Color.Blue))
							{
								pen.Width = lineWidth * 2;
								g.DrawRectangle(pen, pponto.X, pponto.Y, PainelTransparente.Width + (lineWidth * 2), PainelTransparente.Height + (lineWidth * 2));
							}
						}
						if (Assistente != null)
						{
							// Errors while building or placing the picture are ignored.
							try
							{
								if (PicAssistente == null || PicAssistente.IsDisposed)
								{
									PicAssistente = new Form();
								}
								
								PicAssistente.TopMost = true;
								PicAssistente.FormBorderStyle = FormBorderStyle.None;
								PicAssistente.ShowInTaskbar = false;
								PicAssistente.BackColor = Color.Magenta;
								PicAssistente.TransparencyKey = Color.Magenta;
								PicAssistente.AllowTransparency = true;
								PicAssistente.StartPosition = FormStartPosition.Manual;
								PicAssistente.Size = new Size(150, 200);
								// For a control in the right half, the control's width is
								// subtracted from X; otherwise it is added. In the lower half, the
								// picture's 200-pixel height is subtracted from Y, and window
								// minus FormPai adds the parent's border and caption offset.
								if (novoPonto.X > Width / 2)
								{
									if (novoPonto.Y > Height / 2)
									{
										PicAssistente.Location = new Point(Location.X - Lista[index].Control.Width + Lista[index].Control.Location.X + SystemInformation.SizingBorderWidth + window.Left - FormPai.Left, Location.Y - PicAssistente.Height + Lista[index].Control.Location.Y + window.Top - FormPai.Top);
									}
									else
									{
										PicAssistente.Location = new Point(Location.X - Lista[index].Control.Width + Lista[index].Control.Location.X + SystemInformation.SizingBorderWidth + window.Left - FormPai.Left, Location.Y + Lista[index].Control.Location.Y + window.Top - FormPai.Top);
									}
								}
								else
								{
									if (novoPonto.Y > Height / 2)
									{
										PicAssistente.Location = new Point(Location.X + Lista[index].Control.Width + Lista[index].Control.Location.X + SystemInformation.SizingBorderWidth + window.Left - FormPai.Left, Location.Y - PicAssistente.Height + Lista[index].Control.Location.Y + window.Top - FormPai.Top);
									}
									else
									{
										PicAssistente.Location = new Point(Location.X + Lista[index].Control.Width + Lista[index].Control.Location.X + SystemInformation.SizingBorderWidth + window.Left - FormPai.Left, Location.Y + Lista[index].Control.Location.Y + window.Top - FormPai.Top);
									}
								}

								PicAssistente.BackgroundImage = Assistente;
								PicAssistente.BackgroundImageLayout = ImageLayout.Stretch;
								PicAssistente.Show();
							}
							catch
							{
							}
						}

						if (!string.IsNullOrEmpty(Lista[index].Mensagem))
						{
							toolTip1.ToolTipTitle = Lista[index].Title;
							toolTip1.ToolTipIcon = ToolTipIcon.Info;
							toolTip1.IsBalloon = true;
							toolTip1.OwnerDraw = true;
							// With a picture, the balloon points at the picture's top center;
							// otherwise it points at the bottom-right corner of the hole. Duracao
							// is in milliseconds.
							if (PicAssistente != null)
							{
								toolTip1.SetToolTip(PicAssistente, Lista[index].Mensagem);

								toolTip1.Show(Lista[index].Mensagem, PicAssistente, PicAssistente.Width / 2, 0, 1);
								toolTip1.Show(Lista[index].Mensagem, PicAssistente, PicAssistente.Width / 2, 0, Lista[index].Duracao);
							}
							else
							{
								toolTip1.SetToolTip(PainelTransparente, Lista[index].Mensagem);
								toolTip1.Show(Lista[index].Mensagem, PainelTransparente, PainelTransparente.Size.Width, PainelTransparente.Size.Height, Lista[index].Duracao);
							}
						}
						
						LastHintIndex = HintIndex;
					}
					else
					{
						MostrarDica(++HintIndex);
					}
				}
				else
				{
					MostrarDica(++HintIndex);
				}
			}
			else
			{
				Close();
				if (PicAssistente != null && !PicAssistente.IsDisposed)
					PicAssistente.Close();
			}				
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			MostrarDica(++HintIndex);
		}

		private void FormHints_MouseClick(object sender, MouseEventArgs e)
		{
			MostrarDica(++HintIndex);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.toolTip1 = new ToolTip(this.components);
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(800, 450);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormHints";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "FormHints";
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// One tour step: Title and Mensagem fill the balloon, and ForcarExibicao shows the step even
	/// when its control is hidden. A step with no Control is skipped, and one with no Mensagem is
	/// framed but gets no balloon.
	/// </summary>
	public class SiDicaItem
	{
		public string Title { get; set; }
		public string Mensagem { get; set; }
		public Control Control { get; set; }
		public SiDicaLocalizacao Localizacao { get; set; } = SiDicaLocalizacao.Padrao;
		public bool ForcarExibicao { get; set; } = false;
		public int Duracao { get; set; } = 10000;
	}
}
