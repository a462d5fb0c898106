/*
 * A Windows Forms screen for entering slips: a header with totals and ShohinGyo line-item rows per
 * page. It keeps up to arraypages + 1 slips in the shared screenrecords array, at ShohinGyo slots
 * per slip. setScreenDataToArray validates the visible slip and copies it into the array.
 * setArrayDataToScreen shows a stored slip, and readFileDataToArray loads a whole CSV into the
 * array. Editing a row's quantity or unit price recalculates that row's two amounts, rounded by
 * the Round setting. Settings come from TouitsuProg.ini in the startup folder and land in controls
 * and in BaseForm statics (dataDir, round, head, date). With three command-line arguments the form
 * loads a data file, can print, and closes itself through timer1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GdiPrt;

namespace TouitsuProg
{
	public partial class Main : TouitsuProg.BaseForm
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Number of line-item rows shown per page; paging, array sizing and row creation all
		/// derive from it.
		/// </summary>
		private int ShohinGyo = 5;
		/// <summary>
		/// Vertical pixel spacing between stacked line-item rows.
		/// </summary>
		private int ShohinGyoShift = 28;
		/// <summary>
		/// Slip type passed to checkValueLimit for every quantity, unit-price and amount check.
		/// With 4, a quantity must be above -100000 and at most 100000. The constructor picks
		/// CONST_HEAD2 as the header line only when this is 6.
		/// </summary>
		private int denpyotype = 4;
		private string seihinno = "STI04210";
		private string kirikaeno = "632A7";
		/// <summary>
		/// Print service; the constructor loads the format file named in FormatFilenameRTextBox
		/// into it through readYoshiki.
		/// </summary>
		private GdiPrt.GdiPrintService pfn = new GdiPrt.GdiPrintService();
		/// <summary>
		/// When "YES", D2TextBox is forced to SAMPLEMOJI after every clear and every load, and
		/// SeihinCheckTabPage is kept. Any other value disposes that tab at startup.
		/// </summary>
		private string sample = "YES";
		private string key1 = "";
		private string key2 = "";
		/// <summary>
		/// "SCREEN" for interactive use; the constructor switches it to "BATCH" when exactly three
		/// arguments are given.
		/// </summary>
		private string RunMode = "SCREEN";
		/// <summary>
		/// Set to 1 only by batch action "3", before ZenPrintSub is called.
		/// </summary>
		private int printfunction = 0;
		/// <summary>
		/// Slip capacity minus one; arraylines is sized from it in the constructor.
		/// </summary>
		private int arraypages = 100;
		private int arraylines = 0;
		/// <summary>
		/// Count of array slots that hold slips (always a multiple of ShohinGyo).
		/// setArrayDataToScreen refuses any index at or beyond it.
		/// </summary>
		private int arraynumber = 0;
		private string strCurrentKanriNo = "";
		/// <summary>
		/// Array index of the first row of the slip on screen; readFileDataToArray resets it to 0.
		/// </summary>
		private int intCurrentArrayNo = 0;
		private int trycount = 0;
		/// <summary>
		/// Reads the ini again after the constructor. Because DataDir is resolved inside
		/// readIniFile, dataDir stays an absolute path, and the controls are set from the file once
		/// more.
		/// </summary>
		private void Main_Load(object sender, EventArgs e)
		{
			readIniFile();
		}
		/// <summary>
		/// Attached in InitScreen to every tab-stop control, so Enter moves focus like Tab.
		/// </summary>
		private void EnterKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SendKeys.Send("{TAB}");
		}
		/// <summary>
		/// Sums four header codes into F1. The fields are checked in the order slip number, shop
		/// code, category, slip division, and the first invalid one shows its message.
		/// </summary>
		private void F1TextBox_DoubleClick(object sender, EventArgs e)
		{
			int denpyoNo = 0;
			int shaMiseCode = 0;
			int bunrui = 0;
			int denpyoKubun = 0;
			if (DenpyoNoTextBox.Text.Trim().Length > 0)
			{
				if (!int.TryParse(DenpyoNoTextBox.Text, out denpyoNo))
				{
					MessageBox.Show("伝票番号が正しくありません");
					return;
				}
			}
			if (ShaMiseCodeTextBox.Text.Trim().Length > 0)
			{
				if (!int.TryParse(ShaMiseCodeTextBox.Text, out shaMiseCode))
				{
					MessageBox.Show("社店コードが正しくありません");
					return;
				}
			}
			if (BunruiTextBox.Text.Trim().Length > 0)
			{
				if (!int.TryParse(BunruiTextBox.Text, out bunrui))
				{
					MessageBox.Show("分類コードが正しくありません");
					return;
				}
			}
			if (DenpyoKubunTextBox.Text.Trim().Length > 0)
			{
				if (!int.TryParse(DenpyoKubunTextBox.Text, out denpyoKubun))
				{
					MessageBox.Show("伝票区分が正しくありません");
					return;
				}
			}
			// Blank fields count as 0 and any non-integer aborts with F1 unchanged: 1234 + 56 + 7
			// + 1 gives 1298.
			F1TextBox.Text = (denpyoNo + shaMiseCode + bunrui + denpyoKubun).ToString();
		}
		/// <summary>
		/// Builds the row controls, wires every handler and rewrites the list files. The
		/// constructor calls it after head, dataDir and the ini settings are set.
		/// </summary>
		private void InitScreen()
		{
			// The Tick handler is attached here, so timer1 must not be enabled before this method
			// runs; batch mode enables it afterwards.
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// Row 0 is the designer-placed ChumonMeisai; rows 1 to ShohinGyo - 1 are created here
			// and stacked below it.
			this.ChumonMeisais = new W5101ChumonMeisai[this.ShohinGyo];
			this.ChumonMeisais[0] = this.ChumonMeisai;
			// Each row receives a reference to this form through setchumon.
			this.ChumonMeisais[0].setchumon(this);
			// Editing either quantity or either unit price recalculates that row's amounts through
			// KingakuCalculation. Edits to the two amount boxes go to AutomaticCalculation.
			this.ChumonMeisais[0].SuryoTextBox.TextChanged += new EventHandler(this.SuryoChanged);
			this.ChumonMeisais[0].TeiseigoSuryoTextBox.TextChanged += new EventHandler(this.SuryoChanged);
			this.ChumonMeisais[0].GentankaTextBox.TextChanged += new EventHandler(this.GentankaChanged);
			this.ChumonMeisais[0].UritankaTextBox.TextChanged += new EventHandler(this.UritankaChanged);
			this.ChumonMeisais[0].GenkakingakuTextBox.TextChanged += new EventHandler(this.AutomaticCalculation);
			this.ChumonMeisais[0].BikoBaikakingakuTextBox.TextChanged += new EventHandler(this.AutomaticCalculation);
			this.ChumonMeisais[0].ClearButton.Click += new EventHandler(this.ClearButtonClicked);
			// The select button fills its own row from the list file; the clear button blanks its
			// own row.
			this.ChumonMeisais[0].SentakuButton.Click += new EventHandler(this.sentaku);
			int shift = this.ShohinGyoShift;
			for (int i = 1; i < this.ShohinGyo; i++)
			{
				this.ChumonMeisais[i] = new W5101ChumonMeisai(i);
				// Row i sits ShohinGyoShift × i pixels below row 0, so row 3 is 84 pixels lower.
				this.ChumonMeisais[i].Location = new Point(this.ChumonMeisai.Location.X, this.ChumonMeisai.Location.Y + shift);
				this.tabPage1.Controls.Add(this.ChumonMeisais[i]);
				this.ChumonMeisais[i].setchumon(this);
				// Consecutive tab indexes make Tab, and Enter through EnterKeyDown, walk the rows
				// in order.
				this.ChumonMeisais[i].TabIndex = this.ChumonMeisais[0].TabIndex + i;
				this.ChumonMeisais[i].SuryoTextBox.TextChanged += new EventHandler(this.SuryoChanged);
				this.ChumonMeisais[i].TeiseigoSuryoTextBox.TextChanged += new EventHandler(this.SuryoChanged);
				this.ChumonMeisais[i].GentankaTextBox.TextChanged += new EventHandler(this.GentankaChanged);
				this.ChumonMeisais[i].UritankaTextBox.TextChanged += new EventHandler(this.UritankaChanged);
				this.ChumonMeisais[i].GenkakingakuTextBox.TextChanged += new EventHandler(this.AutomaticCalculation);
				this.ChumonMeisais[i].BikoBaikakingakuTextBox.TextChanged += new EventHandler(this.AutomaticCalculation);
				this.ChumonMeisais[i].ClearButton.Click += new EventHandler(this.ClearButtonClicked);
				this.ChumonMeisais[i].SentakuButton.Click += new EventHandler(this.sentaku);
				// The offset grows by ShohinGyoShift per row: 28, 56, 84 and 112 for rows 1 to 4.
				shift += this.ShohinGyoShift;
			}
			// Only tab-stop controls get the Enter handler, so Enter moves on exactly as Tab
			// would.
			for (int i = 0; i < this.HeaderPanel.Controls.Count; i++)
			{
				if (this.HeaderPanel.Controls[i].TabStop)
					this.HeaderPanel.Controls[i].PreviewKeyDown += new PreviewKeyDownEventHandler(this.EnterKeyDown);
			}
			for (int i = 0; i < this.ShohinGyo; i++)
			{
				for (int i2 = 0; i2 < this.ChumonMeisais[i].Controls.Count; i2++)
				{
					if (this.ChumonMeisais[i].Controls[i2].TabStop)
						this.ChumonMeisais[i].Controls[i2].PreviewKeyDown += new PreviewKeyDownEventHandler(this.EnterKeyDown);
				}
			}
			for (int i = 0; i < this.FooterPanel.Controls.Count; i++)
			{
				if (this.FooterPanel.Controls[i].TabStop)
					this.FooterPanel.Controls[i].PreviewKeyDown += new PreviewKeyDownEventHandler(this.EnterKeyDown);
			}
			// Records the initial top and height of both list views before any layout change.
			InViewTopPosition = this.InputListView.Top;
			InViewHeight = this.InputListView.Height;
			OutViewTopPosition = this.OutputListView.Top;
			OutViewHeight = this.OutputListView.Height;
			// With the master option on, both list files are rewritten from SaveListView, each
			// starting with the current header line.
			if (this.MasterYesRadioButton.Checked)
			{
				this.HeaderAutoRadioButton.Checked = true;
				// Overwrites the file (append false) using Encoding.Default, the same encoding the
				// readers in this class use.
				StreamWriter streamWriter = new StreamWriter(TouitsuProg.BaseForm.dataDir + "\\" + TouitsuProg.BaseForm.HEADER_ICHIRAN_FILE, false, Encoding.Default);
				streamWriter.WriteLine(TouitsuProg.BaseForm.head);
				for (int i = 0; i < this.SaveListView.Items.Count; i++)
					streamWriter.WriteLine(this.SaveListView.Items[i].SubItems[0].Text);
				streamWriter.Close();
				this.MeisaiAutoRadioButton.Checked = true;
				streamWriter = new StreamWriter(TouitsuProg.BaseForm.dataDir + "\\" + TouitsuProg.BaseForm.MEISAI_ICHIRAN_FILE, false, Encoding.Default);
				streamWriter.WriteLine(TouitsuProg.BaseForm.head);
				for (int i = 0; i < this.SaveListView.Items.Count; i++)
					streamWriter.WriteLine(this.SaveListView.Items[i].SubItems[0].Text);
				streamWriter.Close();
			}
			else
				this.HeaderAutoRadioButton.Checked = true;
		}
		/// <summary>
		/// Opens the W1003Ichiran list on the line-item list file and copies the chosen line into
		/// the row that owns the clicked button.
		/// </summary>
		public void sentaku(object sender, EventArgs e)
		{
			// The list path built here is the same file InitScreen rewrites when the master option
			// is on.
			W1003Ichiran w1003Ichiran = new W1003Ichiran();
			w1003Ichiran.Tag = "M," + TouitsuProg.BaseForm.dataDir + "\\" + TouitsuProg.BaseForm.MEISAI_ICHIRAN_FILE;
			w1003Ichiran.ShowDialog();
			string line = (string) w1003Ichiran.Tag;
			// A null or empty Tag means nothing was chosen; the row is left untouched.
			if (line == null || line.Length == 0)
				return;
			// Tag carries "M,<list path>" into the dialog and the chosen CSV line back out. Field
			// 0 is skipped and fields 1–13 fill the row, so a line with fewer than 14 fields
			// throws here.
			string[] cols = line.Split(new char[] {
				','
			});
			((Button) sender).Parent.Controls["ShohinNameTextBox"].Text = cols[1];
			((Button) sender).Parent.Controls["ShohinCodeTextBox"].Text = cols[2];
			((Button) sender).Parent.Controls["IrisuTextBox"].Text = cols[3];
			((Button) sender).Parent.Controls["CaseTextBox"].Text = cols[4];
			((Button) sender).Parent.Controls["TaniTextBox"].Text = cols[5];
			((Button) sender).Parent.Controls["SuryoTextBox"].Text = cols[6];
			((Button) sender).Parent.Controls["TeiseigoSuryoTextBox"].Text = cols[7];
			((Button) sender).Parent.Controls["HikiaiTextBox"].Text = cols[8];
			((Button) sender).Parent.Controls["KubunTextBox"].Text = cols[9];
			((Button) sender).Parent.Controls["GentankaTextBox"].Text = cols[10];
			((Button) sender).Parent.Controls["GenkakingakuTextBox"].Text = cols[11];
			((Button) sender).Parent.Controls["UritankaTextBox"].Text = cols[12];
			((Button) sender).Parent.Controls["BikoBaikakingakuTextBox"].Text = cols[13];
			((Button) sender).Parent.Controls["SuryoTextBox"].Focus();
		}
		/// <summary>
		/// Blanks all 13 fields of the clicked button's row. Once both quantity boxes are empty,
		/// the TextChanged handlers make KingakuCalculation clear the two amounts as well.
		/// </summary>
		private void ClearButtonClicked(object sender, EventArgs e)
		{
			((Button) sender).Parent.Controls["ShohinNameTextBox"].Text = "";
			((Button) sender).Parent.Controls["ShohinCodeTextBox"].Text = "";
			((Button) sender).Parent.Controls["IrisuTextBox"].Text = "";
			((Button) sender).Parent.Controls["CaseTextBox"].Text = "";
			((Button) sender).Parent.Controls["TaniTextBox"].Text = "";
			((Button) sender).Parent.Controls["SuryoTextBox"].Text = "";
			((Button) sender).Parent.Controls["TeiseigoSuryoTextBox"].Text = "";
			((Button) sender).Parent.Controls["HikiaiTextBox"].Text = "";
			((Button) sender).Parent.Controls["KubunTextBox"].Text = "";
			((Button) sender).Parent.Controls["GentankaTextBox"].Text = "";
			((Button) sender).Parent.Controls["GenkakingakuTextBox"].Text = "";
			((Button) sender).Parent.Controls["UritankaTextBox"].Text = "";
			((Button) sender).Parent.Controls["BikoBaikakingakuTextBox"].Text = "";
		}
		/// <summary>
		/// Checks a value against the limits for one slip type and field name ("単価", "数量", "金額",
		/// "合計"). The upper bound is allowed and the lower bound is rejected: for type 0, a
		/// quantity of 100000 passes and -100000 fails. An unlisted type or field name always
		/// passes.
		/// </summary>
		private bool checkValueLimit(int typ, string koumoku, double value)
		{
			// Type 6 has the widest unit-price and quantity limits: a unit price of 50000000
			// passes here but fails for types 0, 2, 3, 4 and 5.
			if (typ == 6)
			{
				if (koumoku != null)
				{
					if (koumoku == "単価")
					{
						if (value > 100000000.0 || value <= -100000000.0)
							return false;
					}
					else
					{
						if (koumoku == "数量")
						{
							if (value > 1000000.0 || value <= -1000000.0)
								return false;
						}
						else
						{
							if (koumoku == "金額")
							{
								if (value > 1000000000.0 || value <= -1000000000.0)
									return false;
							}
							else
							{
								if (koumoku == "合計")
								{
									if (value > 1000000000.0 || value <= -1000000000.0)
										return false;
								}
							}
						}
					}
				}
			}
			// Types 0, 2 and 3 share one set of limits. Each typ matches at most one of these
			// blocks, and a failed test returns at once.
			if (typ == 0 || typ == 2 || typ == 3)
			{
				if (koumoku != null)
				{
					if (koumoku == "単価")
					{
						if (value > 1000000.0 || value <= -1000000.0)
							return false;
					}
					else
					{
						if (koumoku == "数量")
						{
							if (value > 100000.0 || value <= -100000.0)
								return false;
						}
						else
						{
							if (koumoku == "金額")
							{
								if (value > 1000000000.0 || value <= -1000000000.0)
									return false;
							}
							else
							{
								if (koumoku == "合計")
								{
									if (value > 1000000000.0 || value <= -1000000000.0)
										return false;
								}
							}
						}
					}
				}
			}
			if (typ == 4)
			{
				if (koumoku != null)
				{
					if (koumoku == "単価")
					{
						if (value > 10000000.0 || value <= -10000000.0)
							return false;
					}
					else
					{
						if (koumoku == "数量")
						{
							if (value > 100000.0 || value <= -100000.0)
								return false;
						}
						else
						{
							if (koumoku == "金額")
							{
								if (value > 1000000000.0 || value <= -1000000000.0)
									return false;
							}
							else
							{
								if (koumoku == "合計")
								{
									if (value > 1000000000.0 || value <= -1000000000.0)
										return false;
								}
							}
						}
					}
				}
			}
			// Type 5 alone gives 金額 and 合計 different limits: an amount of 20000000 fails as 金額 and
			// passes as 合計.
			if (typ == 5)
			{
				if (koumoku != null)
				{
					if (koumoku == "単価")
					{
						if (value > 10000000.0 || value <= -10000000.0)
							return false;
					}
					else
					{
						if (koumoku == "数量")
						{
							if (value > 100000.0 || value <= -100000.0)
								return false;
						}
						else
						{
							if (koumoku == "金額")
							{
								if (value > 10000000.0 || value <= -10000000.0)
									return false;
							}
							else
							{
								if (koumoku == "合計")
								{
									if (value > 100000000.0 || value <= -100000000.0)
										return false;
								}
							}
						}
					}
				}
			}
			// Reached for any value inside its limits, for a null or unknown field name, and for a
			// type with no block such as 1.
			return true;
		}
		/// <summary>
		/// Recomputes the row's Genkakingaku as quantity × Gentanka and its BikoBaikakingaku as
		/// quantity × Uritanka, then rounds by BaseForm.round. Example: quantity 3 and Gentanka
		/// 120.5 give 361.5, shown as 361 in mode "1" and 362 in modes "2" and "3". Writing either
		/// amount box fires the AutomaticCalculation handler attached in InitScreen.
		/// </summary>
		private void KingakuCalculation(object sender, EventArgs e)
		{
			string suryo = "";
			// Skip recalculation while any of the four inputs holds only "-", "+" or ".", so a
			// number still being typed is never parsed.
			if (((TextBox)sender).Parent.Controls["TeiseigoSuryoTextBox"].Text == "-" || ((TextBox)sender).Parent.Controls["TeiseigoSuryoTextBox"].Text == "+" || ((TextBox)sender).Parent.Controls["TeiseigoSuryoTextBox"].Text == ".")
			{
			}
			else
			{
				if (((TextBox)sender).Parent.Controls["SuryoTextBox"].Text == "-" || ((TextBox)sender).Parent.Controls["SuryoTextBox"].Text == "+" || ((TextBox)sender).Parent.Controls["SuryoTextBox"].Text == ".")
				{
				}
				else
				{
					if (((TextBox)sender).Parent.Controls["GentankaTextBox"].Text == "-" || ((TextBox)sender).Parent.Controls["GentankaTextBox"].Text == "+" || ((TextBox)sender).Parent.Controls["GentankaTextBox"].Text == ".")
					{
					}
					else
					{
						if (((TextBox)sender).Parent.Controls["UritankaTextBox"].Text == "-" || ((TextBox)sender).Parent.Controls["UritankaTextBox"].Text == "+" || ((TextBox)sender).Parent.Controls["UritankaTextBox"].Text == ".")
						{
						}
						else
						{
							// The corrected quantity, when present, takes precedence over the
							// ordered quantity for both amounts.
							if (((TextBox)sender).Parent.Controls["TeiseigoSuryoTextBox"].Text != "")
							{
								// Only emptiness is tested here, so a corrected quantity of "0"
								// still overrides the ordered quantity and yields amounts of 0.
								suryo = ((TextBox)sender).Parent.Controls["TeiseigoSuryoTextBox"].Text;
							}
							else
							{
								// With both quantities blank, both amounts are cleared rather than
								// left stale.
								if (((TextBox)sender).Parent.Controls["SuryoTextBox"].Text == "")
								{
									((TextBox)sender).Parent.Controls["BikoBaikakingakuTextBox"].Text = "";
									((TextBox)sender).Parent.Controls["GenkakingakuTextBox"].Text = "";
									return;
								}
								suryo = ((TextBox)sender).Parent.Controls["SuryoTextBox"].Text;
							}
							// On a non-numeric or out-of-range quantity only a message appears and
							// both amounts keep their previous text.
							if (!this.isNumeric(suryo))
							{
								MessageBox.Show("数量が数字でありません。");
							}
							else
							{
								if (!this.checkValueLimit(this.denpyotype, "数量", double.Parse(suryo)))
								{
									MessageBox.Show("数量の値が許容範囲外です。自動計算を中止します。");
								}
								else
								{
									string tanka = "";
									double kingaku = 0.0;
									// A blank Gentanka clears only Genkakingaku; processing still
									// goes on to the Uritanka side.
									if (((TextBox)sender).Parent.Controls["GentankaTextBox"].Text == "")
									{
										((TextBox)sender).Parent.Controls["GenkakingakuTextBox"].Text = "";
									}
									else
									{
										tanka = ((TextBox)sender).Parent.Controls["GentankaTextBox"].Text;
										if (!this.isNumeric(tanka))
										{
											MessageBox.Show("単価が数字でありません。");
											// A failure on the cost side returns before the
											// selling side runs, so the selling amount keeps its
											// previous value.
											return;
										}
										if (!this.checkValueLimit(this.denpyotype, "単価", double.Parse(tanka)))
										{
											MessageBox.Show("単価の値が許容範囲外です。自動計算を中止します。");
											return;
										}
										// The product is range-checked as 金額 before rounding, so a
										// value just past the limit fails even if rounding would
										// bring it back.
										kingaku = double.Parse(tanka) * double.Parse(suryo);
										if (!this.checkValueLimit(this.denpyotype, "金額", kingaku))
										{
											MessageBox.Show("金額の値が許容範囲外です。自動計算を中止します。");
											return;
										}
										double marumeKingaku = 0.0;
										// Rounding to 8 places first strips binary noise before
										// floor or ceiling. With mode "1", 1.15 × 100 gives
										// 114.99999999999999 and would floor to 114; after this
										// step it floors to 115.
										kingaku = Math.Round(kingaku, 8, MidpointRounding.AwayFromZero);
										// Mode "1" floors, "2" takes the ceiling and "3" rounds
										// half away from zero. For 12.5 that gives 12, 13 and 13;
										// for -12.5 it gives -13, -12 and -13. Any other setting
										// leaves marumeKingaku at 0, so the amount shows "0".
										switch (TouitsuProg.BaseForm.round)
										{
											case "1":
												marumeKingaku = Math.Floor(kingaku);
												break;
											case "2":
												marumeKingaku = Math.Ceiling(kingaku);
												break;
											case "3":
												marumeKingaku = Math.Round(kingaku, 0, MidpointRounding.AwayFromZero);
												break;
										}
										((TextBox)sender).Parent.Controls["GenkakingakuTextBox"].Text = marumeKingaku.ToString();
									}
									// The Uritanka side repeats the Gentanka checks. Its failures
									// only show a message, because nothing follows them.
									if (((TextBox)sender).Parent.Controls["UritankaTextBox"].Text == "")
									{
										((TextBox)sender).Parent.Controls["BikoBaikakingakuTextBox"].Text = "";
									}
									else
									{
										tanka = ((TextBox)sender).Parent.Controls["UritankaTextBox"].Text;
										if (!this.isNumeric(tanka))
										{
											MessageBox.Show("単価が数字でありません。");
										}
										else
										{
											if (!this.checkValueLimit(this.denpyotype, "単価", double.Parse(tanka)))
											{
												MessageBox.Show("単価の値が許容範囲外です。自動計算を中止します。");
											}
											else
											{
												// Example with quantity 12 and Uritanka 98: 1176,
												// which every rounding mode leaves as 1176.
												kingaku = double.Parse(tanka) * double.Parse(suryo);
												if (!this.checkValueLimit(this.denpyotype, "金額", kingaku))
												{
													MessageBox.Show("金額の値が許容範囲外です。自動計算を中止します。");
												}
												else
												{
													double marumeKingaku = 0.0;
													kingaku = Math.Round(kingaku, 8, MidpointRounding.AwayFromZero);
													switch (TouitsuProg.BaseForm.round)
													{
														case "1":
															marumeKingaku = Math.Floor(kingaku);
															break;
														case "2":
															marumeKingaku = Math.Ceiling(kingaku);
															break;
														case "3":
															marumeKingaku = Math.Round(kingaku, 0, MidpointRounding.AwayFromZero);
															break;
													}
													((TextBox)sender).Parent.Controls["BikoBaikakingakuTextBox"].Text = marumeKingaku.ToString();
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// UritankaChanged, GentankaChanged and SuryoChanged all delegate to the same calculation
		/// with the edited box as sender.
		/// </summary>
		private void UritankaChanged(object sender, EventArgs e)
		{
			this.KingakuCalculation(sender, e);
		}
		private void GentankaChanged(object sender, EventArgs e)
		{
			this.KingakuCalculation(sender, e);
		}
		private void SuryoChanged(object sender, EventArgs e)
		{
			this.KingakuCalculation(sender, e);
		}
		/// <summary>
		/// Saves every slip held in the array to a CSV chosen by the user. The file is offered
		/// under dataDir and refused if the data folder is missing.
		/// </summary>
		private void DataSaveButton_Click(object sender, EventArgs e)
		{
			if (!Directory.Exists(TouitsuProg.BaseForm.dataDir))
			{
				MessageBox.Show("データ保管フォルダーが存在しません。", "エラー");
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "CSV (カンマ区切り) (*.csv)|*.csv";
			saveFileDialog.Title = "ファイルを保存";
			// The default file name joins the company name, the store name and a timestamp.
			string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
			// Example: company "A", store "B" at 14:05:09 give "<dataDir>\AB" followed by the
			// timestamp and ".csv".
			string fileName = string.Concat(new string[] {
				TouitsuProg.BaseForm.dataDir,
				"\\",
				this.ShameiTextBox.Text,
				this.TenmeiTextBox.Text,
				timestamp,
				".csv"
			});
			saveFileDialog.FileName = fileName;
			if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != "")
			{
				// Names containing either list file name or "蓄積" are refused, so a slip cannot
				// overwrite the control files.
				if (saveFileDialog.FileName.Contains(TouitsuProg.BaseForm.HEADER_ICHIRAN_FILE) || saveFileDialog.FileName.Contains(TouitsuProg.BaseForm.MEISAI_ICHIRAN_FILE) || saveFileDialog.FileName.Contains("蓄積"))
				{
					MessageBox.Show("制御用データ名なので指定できません。", "エラー");
					return;
				}
				// The visible page is copied into the array before writing; if that copy fails,
				// nothing is saved.
				if (!this.setScreenDataToArray(this.intCurrentArrayNo))
					return;
				if (this.WriteArrayDataToFile(saveFileDialog.FileName, "DATA"))
					MessageBox.Show("保存しました。", "完了");
			}
		}
		/// <summary>
		/// Clears only the header and totals boxes; the line-item rows are left as they are.
		/// </summary>
		private void HeaderClear()
		{
			this.ShameiTextBox.Text = "";
			this.TenmeiTextBox.Text = "";
			this.ShaMiseCodeTextBox.Text = "";
			this.BunruiTextBox.Text = "";
			this.DenpyoKubunTextBox.Text = "";
			this.DenpyoNoTextBox.Text = "";
			this.TorihikisakiCodeTextBox.Text = "";
			this.TorihikisakiMei1TextBox.Text = "";
			this.TorihikisakiMei2TextBox.Text = "";
			this.NenTextBox.Text = "";
			this.TukiTextBox.Text = "";
			this.DayTextBox.Text = "";
			this.NouhinNenTextBox.Text = "";
			this.NouhinTukiTextBox.Text = "";
			this.NouhinDayTextBox.Text = "";
			this.BinTextBox.Text = "";
			this.D1TextBox.Text = "";
			this.D2TextBox.Text = "";
			this.E1TextBox.Text = "";
			this.E2TextBox.Text = "";
			this.F1TextBox.Text = "";
			this.G2TextBox.Text = "";
			this.G1TextBox.Text = "";
			this.H1TextBox.Text = "";
			this.L1TextBox.Text = "";
			this.SuryoGoukeiTextBox.Text = "";
			this.TeiseigoSuryoGoukeiTextBox.Text = "";
			this.GenkakingakuGoukeiTextBox.Text = "";
			this.BaikakingakuGoukeiTextBox.Text = "";
			this.TeiseigoGenkakingakuGoukeiTextBox.Text = "";
			this.TeiseigoBaikakingakuGoukeiTextBox.Text = "";
			this.BikoTextBox.Text = "";
			this.TeiseiYesTextBox.Text = "";
			this.TeiseiNoTextBox.Text = "";
			this.JitsuNouhinNenTextBox.Text = "";
			this.JitsuNouhinTukiTextBox.Text = "";
			this.JitsuNouhinDayTextBox.Text = "";
		}
		/// <summary>
		/// Clearing the row boxes fires the TextChanged handlers, so KingakuCalculation runs for
		/// each row as its fields empty.
		/// </summary>
		private void AllClear()
		{
			for (int i = 0; i < this.ShohinGyo; i++)
			{
				this.ChumonMeisais[i].ShohinNameTextBox.Text = "";
				this.ChumonMeisais[i].ShohinCodeTextBox.Text = "";
				this.ChumonMeisais[i].IrisuTextBox.Text = "";
				this.ChumonMeisais[i].CaseTextBox.Text = "";
				this.ChumonMeisais[i].TaniTextBox.Text = "";
				this.ChumonMeisais[i].SuryoTextBox.Text = "";
				this.ChumonMeisais[i].TeiseigoSuryoTextBox.Text = "";
				this.ChumonMeisais[i].HikiaiTextBox.Text = "";
				this.ChumonMeisais[i].KubunTextBox.Text = "";
				this.ChumonMeisais[i].GentankaTextBox.Text = "";
				this.ChumonMeisais[i].GenkakingakuTextBox.Text = "";
				this.ChumonMeisais[i].UritankaTextBox.Text = "";
				this.ChumonMeisais[i].BikoBaikakingakuTextBox.Text = "";
			}
			this.HeaderClear();
			// In sample mode the marker text is put back after the clear, so a cleared slip still
			// carries it.
			if (this.sample == "YES")
				this.D2TextBox.Text = SAMPLEMOJI;
		}
		/// <summary>
		/// Loads a CSV of slips chosen by the user into the array and shows the first slip.
		/// </summary>
		private void DataReadingButton_Click(object sender, EventArgs e)
		{
			if (!Directory.Exists(TouitsuProg.BaseForm.dataDir))
			{
				MessageBox.Show("データ保管フォルダーが存在しません。", "エラー");
				return;
			}
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = TouitsuProg.BaseForm.dataDir;
			openFileDialog.Filter = "CSVファイル|*.csv";
			DialogResult dialogResult = openFileDialog.ShowDialog();
			if (dialogResult == DialogResult.OK && openFileDialog.FileName.Length > 0)
			{
				// The same control-file name check as in saving, applied to the full selected
				// path.
				if (openFileDialog.FileName.Contains(TouitsuProg.BaseForm.HEADER_ICHIRAN_FILE) || openFileDialog.FileName.Contains(TouitsuProg.BaseForm.MEISAI_ICHIRAN_FILE) || openFileDialog.FileName.Contains("蓄積"))
				{
					MessageBox.Show("制御用データ名なので指定できません。", "エラー");
					return;
				}
				// Clearing first keeps fields from the previous slip from surviving where the
				// loaded file has no value.
				this.AllClear();
				this.Cursor = Cursors.WaitCursor;
				string filename = openFileDialog.FileName;
				// readFileDataToArray sets intCurrentArrayNo to 0, so the first slip is shown, the
				// previous button stays hidden and the page shown here is 1.
				this.MoveToPrevButton.Visible = false;
				this.readFileDataToArray(filename);
				this.setArrayDataToScreen(this.intCurrentArrayNo);
				// Rows are paged ShohinGyo at a time, so array index 12 shows as page 12 / 5 + 1 =
				// 3.
				int pageNo = this.intCurrentArrayNo / this.ShohinGyo + 1;
				this.PageNumberTextBox.Text = pageNo.ToString();
				this.Cursor = Cursors.Default;
			}
			else if (openFileDialog.FileName == "")
				MessageBox.Show("ファイルが指定されませんでした。");
			// A file dialog can change the process's current directory; this puts it back to the
			// startup directory that later relative paths rely on.
			Directory.SetCurrentDirectory(TouitsuProg.BaseForm.curDir);
		}
		/// <summary>
		/// Appends every line of adddata to chikuseki, writing the header line first only when
		/// chikuseki does not exist yet. Copying stops at the first empty line, so anything after a
		/// blank line is not carried over.
		/// </summary>
		private void masterchikuseki(string chikuseki, string adddata)
		{
			// Example: chikuseki missing and adddata holding lines L1, L2, an empty line, then L3
			// gives a file of head, L1, L2.
			StreamReader streamReader = new StreamReader(adddata, Encoding.Default);
			string line = "";

			if (!File.Exists(chikuseki))
			{
				// AppendAllText creates the file, so the header line is written only once per
				// file.
				File.AppendAllText(chikuseki, TouitsuProg.BaseForm.head + Environment.NewLine, Encoding.Default);
			}
			
			line = streamReader.ReadLine();
			while (line != "" && line != null)
			{
				File.AppendAllText(chikuseki, line + Environment.NewLine, Encoding.Default);
				line = streamReader.ReadLine();

			}
			streamReader.Close();
		}
		/// <summary>
		/// Setup must follow this order: curDir before readIniFile, head and dataDir before
		/// InitScreen, and InitScreen before timer1 is enabled.
		/// </summary>
		public Main(string[] args)
		{
			this.InitializeComponent();
			// The record array holds ShohinGyo rows for each of arraypages + 1 pages: 5 × 101 =
			// 505 records.
			this.arraylines = this.ShohinGyo * (this.arraypages + 1);
			this.PageNumberTextBox.Text = "1";
			this.MoveToPrevButton.Visible = false;
			DateTime now = DateTime.Now;
			// Adding 1 to the string appends the digit "1" instead of incrementing: at 09:30:15
			// the text is "0930151", which parses to 930151. The value is set to 0 further down.
			TouitsuProg.BaseForm.kanriNo = int.Parse(now.ToString("hhmmss") + 1);
			// One array slot per row of every slip; readFileDataToArray replaces the array with a
			// new one of the same size.
			screenrecords = new TouitsuProg.BaseForm.screenrecord[this.arraylines];
			// readIniFile builds the ini path from curDir, so curDir has to be captured first.
			TouitsuProg.BaseForm.curDir = Directory.GetCurrentDirectory();
			this.readIniFile();
			// RRadioButton reflects the ini Sheet setting (anything but "T") and chooses
			// continuous forms as the default print style.
			if (this.RRadioButton.Checked)
				this.RenzokushiRadioButton.Checked = true;
			else
				this.TanpyoRadioButton.Checked = true;
			// FormatFilenameRTextBox was filled by readIniFile just above, so the R format file
			// named in the ini is the one loaded.
			this.pfn.readYoshiki(this.FormatFilenameRTextBox.Text);
			// Outside sample mode the product-check tab is disposed, which removes it from the tab
			// control.
			if (this.sample == "YES")
				this.D2TextBox.Text = SAMPLEMOJI;
			else
				this.NyuryokuTabControl.TabPages["SeihinCheckTabPage"].Dispose();
			// The data folder is resolved only after readIniFile has loaded it, and before
			// InitScreen, which writes files into it.
			TouitsuProg.BaseForm.dataDir = TouitsuProg.BaseForm.dataDir.Replace("($AppPath)", TouitsuProg.BaseForm.curDir);
			now = DateTime.Now;
			TouitsuProg.BaseForm.time = now.ToString("yyyyMMddHHmmss");
			// In a custom .NET format "/" is the culture's date separator. This date is stored as
			// NyuuryokuYMD in every record setScreenDataToArray builds.
			TouitsuProg.BaseForm.date = now.ToString("yyyy/MM/dd");
			TouitsuProg.BaseForm.kanriNo = 0;
			// The header line must be chosen before InitScreen, because InitScreen writes it at
			// the top of both list files.
			if (this.denpyotype == 6)
				TouitsuProg.BaseForm.head = TouitsuProg.BaseForm.CONST_HEAD2;
			else
				TouitsuProg.BaseForm.head = TouitsuProg.BaseForm.CONST_HEAD;
			this.printfunction = 0;
			this.RunMode = "SCREEN";
			this.InitScreen();
			// Exactly three arguments select unattended mode: args[0] is the action, args[1] the
			// sheet style, and args[2] the data file.
			if (args.Length != 3)
			{
				this.WindowState = FormWindowState.Normal;
				this.tabPage1.Focus();
				this.ShameiTextBox.Focus();
				return;
			}
			this.RunMode = "BATCH";
			string dataFile = args[2];
			// If the file is missing the form stays open for normal use, though RunMode remains
			// "BATCH".
			if (!File.Exists(dataFile))
			{
				MessageBox.Show("データファイルが存在しません。。データ：" + dataFile);
				return;
			}
			// These steps are the same as in DataReadingButton_Click, minus the dialog and the
			// control-file name check.
			this.AllClear();
			this.Cursor = Cursors.WaitCursor;
			this.MoveToPrevButton.Visible = false;
			this.readFileDataToArray(dataFile);
			this.setArrayDataToScreen(this.intCurrentArrayNo);
			int pageNo = this.intCurrentArrayNo / this.ShohinGyo + 1;
			this.PageNumberTextBox.Text = pageNo.ToString();
			this.Cursor = Cursors.Default;
			// Action "1" only loads the file and sets the sheet style. "2" prints minimized, and
			// "3" does the same with printfunction set to 1. Sheet style "1" selects single sheets
			// and "2" continuous forms.
			if (args[0] == "1")
			{
				if (args[1] == "1")
					this.TanpyoRadioButton.Checked = true;
				else if (args[1] == "2")
					this.RenzokushiRadioButton.Checked = true;
			}
			else if (args[0] == "2")
			{
				if (args[1] == "1")
				{
					this.TanpyoRadioButton.Checked = true;
					this.WindowState = FormWindowState.Minimized;
					this.ZenPrintSub();
				}
				else if (args[1] == "2")
				{
					this.RenzokushiRadioButton.Checked = true;
					this.WindowState = FormWindowState.Minimized;
					this.ZenPrintSub();
				}
				// Starts timer1, whose Tick handler InitScreen attached; it is started even when
				// args[1] is neither "1" nor "2".
				this.timer1.Enabled = true;
			}
			else if (args[0] == "3")
			{
				// Set before ZenPrintSub so the print run sees printfunction 1.
				this.printfunction = 1;
				if (args[1] == "1")
				{
					this.TanpyoRadioButton.Checked = true;
					this.WindowState = FormWindowState.Minimized;
					this.ZenPrintSub();
				}
				else if (args[1] == "2")
				{
					this.RenzokushiRadioButton.Checked = true;
					this.WindowState = FormWindowState.Minimized;
					this.ZenPrintSub();
				}
				this.timer1.Enabled = true;
			}
			else
			{
				// Any other action value also leaves the screen open for input, with RunMode still
				// "BATCH".
				this.WindowState = FormWindowState.Normal;
				this.tabPage1.Focus();
				this.ShameiTextBox.Focus();
			}
		}
		/// <summary>
		/// 起動フォルダーの設定ファイル（「項目=値」の行）を読む。
		/// </summary>
		private void readIniFile()
		{
			// File.ReadAllLines throws if TouitsuProg.ini is missing, both in the constructor and
			// in Main_Load.
			string[] lines = File.ReadAllLines(TouitsuProg.BaseForm.curDir + "\\TouitsuProg.ini", Encoding.Default);
			foreach (string line in lines)
			{
				// Splitting at the first "=" lets a value contain "=". Lines without one are
				// skipped, keys are compared exactly after trimming, unknown keys are ignored, and
				// a repeated key lets its last line win.
				int pos = line.IndexOf('=');
				if (pos < 0)
					continue;
				string value = line.Substring(pos + 1).Trim();
				switch (line.Substring(0, pos).Trim())
				{
					case "DataDir":
						// 再読込みでも起動フォルダーに置き換わるようにここでも置き換える
						TouitsuProg.BaseForm.dataDir = value.Replace("($AppPath)", TouitsuProg.BaseForm.curDir);
						break;
					case "Round":
						// Stored as read; KingakuCalculation recognises only "1", "2" and "3".
						TouitsuProg.BaseForm.round = value;
						break;
					case "FormatFilenameR":
						this.FormatFilenameRTextBox.Text = value;
						break;
					case "FormatFilenameT":
						this.FormatFilenameTTextBox.Text = value;
						break;
					case "PrinterName1":
						this.printerName1ComboBox.Text = value;
						break;
					case "PrinterName2":
						this.printerName2ComboBox.Text = value;
						break;
					case "Youshisize1":
						this.Youshisize1ComboBox.Text = value;
						break;
					case "Youshisize2":
						this.Youshisize2ComboBox.Text = value;
						break;
					case "Sheet":
						// Only the exact value "T" selects TRadioButton; anything else, including
						// an empty value, selects RRadioButton.
						if (value == "T")
							this.TRadioButton.Checked = true;
						else
							this.RRadioButton.Checked = true;
						break;
					case "DenpyoNoPrint":
						if (value == "NO")
							this.PrintNoRadioButton.Checked = true;
						else
							this.PrintYesRadioButton.Checked = true;
						break;
					case "Master":
						// Only "NO" turns the master option off. With any other value, InitScreen
						// rewrites both list files from SaveListView.
						if (value == "NO")
							this.MasterNoRadioButton.Checked = true;
						else
							this.MasterYesRadioButton.Checked = true;
						break;
				}
			}
		}
		/// <summary>
		/// 制御文字が入っていれば知らせて true を返す。
		/// </summary>
		private bool checkControlChar(string text)
		{
			// Tab, carriage return and line feed count as control characters, so a pasted
			// multi-line value is refused. The message shows the whole value.
			foreach (char c in text)
			{
				if (char.IsControl(c))
				{
					MessageBox.Show("制御文字は使用できません。【" + text + "】", "エラー");
					return true;
				}
			}
			return false;
		}
		// 空か、整数（seisu）・実数として読める値か
		private bool checkArrayNumber(string value, bool seisu)
		{
			int iwk;
			decimal dwk;
			value = value.Trim();
			// Example: "12.5" passes with seisu false and fails with seisu true, and a blank or
			// all-space value passes either way. decimal.TryParse follows the current culture's
			// number format.
			return value.Length == 0 || (seisu ? int.TryParse(value, out iwk) : decimal.TryParse(value, out dwk));
		}
		/// <summary>
		/// 画面の伝票（見出しと ShohinGyo 行の明細）を配列の n 番目から入れる。管理Noは伝票の順番。
		/// 印刷データと CheckGoukeiSub が読めない値（制御文字、カンマ、数字でない金額・数量）は入れず false を返す。
		/// </summary>
		private bool setScreenDataToArray(int n)
		{
			// With ShohinGyo 5 and arraylines 505, n = 500 is the last slip accepted and n = 505
			// is refused.
			if (n < 0 || n + this.ShohinGyo > this.arraylines)
			{
				MessageBox.Show("扱える伝票枚数の限界です。", "");
				return false;
			}
			// Records are built and checked in this local array and copied only after every row
			// passes, so a failure leaves screenrecords as it was.
			TouitsuProg.BaseForm.screenrecord[] recs = new TouitsuProg.BaseForm.screenrecord[this.ShohinGyo];
			for (int i = 0; i < this.ShohinGyo; i++)
			{
				TouitsuProg.BaseForm.screenrecord rec = new TouitsuProg.BaseForm.screenrecord();
				// The slip number is 1-based from the slot: n = 10 gives "3". Every row record
				// carries the same header values.
				rec.DenpyoKanriNo = (n / this.ShohinGyo + 1).ToString();
				rec.GyoNo = (i + 1).ToString();
				rec.NyuuryokuYMD = TouitsuProg.BaseForm.date;
				rec.Shamei = this.ShameiTextBox.Text;
				rec.Tenmei = this.TenmeiTextBox.Text;
				rec.ShaMiseCode = this.ShaMiseCodeTextBox.Text;
				rec.BunruiCode = this.BunruiTextBox.Text;
				rec.Denpyokubun = this.DenpyoKubunTextBox.Text;
				rec.DenpyoNo = this.DenpyoNoTextBox.Text;
				rec.TorihikisakiCode = this.TorihikisakiCodeTextBox.Text;
				rec.TorihikisakiMei1 = this.TorihikisakiMei1TextBox.Text;
				rec.TorihikisakiMei2 = this.TorihikisakiMei2TextBox.Text;
				rec.Nen = this.NenTextBox.Text;
				rec.Tuki = this.TukiTextBox.Text;
				rec.Day = this.DayTextBox.Text;
				rec.NouhinNen = this.NouhinNenTextBox.Text;
				rec.NouhinTuki = this.NouhinTukiTextBox.Text;
				rec.NouhinDay = this.NouhinDayTextBox.Text;
				rec.Bin = this.BinTextBox.Text;
				rec.D1 = this.D1TextBox.Text;
				rec.D2 = this.D2TextBox.Text;
				rec.E1 = this.E1TextBox.Text;
				rec.E2 = this.E2TextBox.Text;
				rec.F1 = this.F1TextBox.Text;
				rec.G1 = this.G1TextBox.Text;
				rec.G2 = this.G2TextBox.Text;
				rec.H1 = this.H1TextBox.Text;
				rec.L1 = this.L1TextBox.Text;
				rec.SuryoGoukei = this.SuryoGoukeiTextBox.Text;
				rec.TeiseigoSuryoGoukei = this.TeiseigoSuryoGoukeiTextBox.Text;
				rec.GenkakingakuGoukei = this.GenkakingakuGoukeiTextBox.Text;
				rec.BaikakingakuGoukei = this.BaikakingakuGoukeiTextBox.Text;
				rec.TeiseigoGenkakingakuGoukei = this.TeiseigoGenkakingakuGoukeiTextBox.Text;
				rec.TeiseigoBaikakingakuGoukei = this.TeiseigoBaikakingakuGoukeiTextBox.Text;
				rec.Biko = this.BikoTextBox.Text;
				rec.TeiseiYes = this.TeiseiYesTextBox.Text;
				rec.TeiseiNo = this.TeiseiNoTextBox.Text;
				rec.JitsuNouhinNen = this.JitsuNouhinNenTextBox.Text;
				rec.JitsuNouhinTuki = this.JitsuNouhinTukiTextBox.Text;
				rec.JitsuNouhinDay = this.JitsuNouhinDayTextBox.Text;
				rec.ShohinName = this.ChumonMeisais[i].ShohinNameTextBox.Text;
				rec.ShohinCode = this.ChumonMeisais[i].ShohinCodeTextBox.Text;
				rec.Irisu = this.ChumonMeisais[i].IrisuTextBox.Text;
				rec.Case = this.ChumonMeisais[i].CaseTextBox.Text;
				rec.Tani = this.ChumonMeisais[i].TaniTextBox.Text;
				rec.Suryo = this.ChumonMeisais[i].SuryoTextBox.Text;
				rec.TeiseigoSuryo = this.ChumonMeisais[i].TeiseigoSuryoTextBox.Text;
				rec.Hikiai = this.ChumonMeisais[i].HikiaiTextBox.Text;
				rec.Kubun = this.ChumonMeisais[i].KubunTextBox.Text;
				rec.Gentanka = this.ChumonMeisais[i].GentankaTextBox.Text;
				rec.Genkakingaku = this.ChumonMeisais[i].GenkakingakuTextBox.Text;
				rec.Uritanka = this.ChumonMeisais[i].UritankaTextBox.Text;
				rec.BikoBaikakingaku = this.ChumonMeisais[i].BikoBaikakingakuTextBox.Text;
				// Every public field of screenrecord is read back as a string and checked for
				// control characters and commas, since a comma would split the CSV line.
				foreach (System.Reflection.FieldInfo fi in typeof(TouitsuProg.BaseForm.screenrecord).GetFields())
				{
					string value = (string) fi.GetValue(rec);
					if (this.checkControlChar(value))
						return false;
					if (value.Contains(","))
					{
						MessageBox.Show("カンマは使用できません。【" + value + "】", "エラー");
						return false;
					}
				}
				// Amount fields must be blank or whole numbers; quantity fields may also hold
				// decimals.
				if (!this.checkArrayNumber(rec.GenkakingakuGoukei, true) || !this.checkArrayNumber(rec.BaikakingakuGoukei, true)
					|| !this.checkArrayNumber(rec.TeiseigoGenkakingakuGoukei, true) || !this.checkArrayNumber(rec.TeiseigoBaikakingakuGoukei, true)
					|| !this.checkArrayNumber(rec.Genkakingaku, true) || !this.checkArrayNumber(rec.BikoBaikakingaku, true)
					|| !this.checkArrayNumber(rec.SuryoGoukei, false) || !this.checkArrayNumber(rec.TeiseigoSuryoGoukei, false)
					|| !this.checkArrayNumber(rec.Suryo, false) || !this.checkArrayNumber(rec.TeiseigoSuryo, false))
				{
					MessageBox.Show("金額は整数、数量は数字で入力してください。", "エラー");
					return false;
				}
				recs[i] = rec;
			}
			// The rows go to slots n to n + ShohinGyo - 1.
			recs.CopyTo(screenrecords, n);
			// arraynumber は保持している全伝票を覆う
			if (this.arraynumber < n + this.ShohinGyo)
				this.arraynumber = n + this.ShohinGyo;
			return true;
		}
		/// <summary>
		/// 配列の n 番目からの伝票を画面に出す。伝票がなければ空の画面にして false を返す。
		/// </summary>
		private bool setArrayDataToScreen(int n)
		{
			// Clearing first means an out-of-range n leaves an empty screen with that page number,
			// e.g. n = 15 shows page 4.
			this.AllClear();
			this.PageNumberTextBox.Text = (n / this.ShohinGyo + 1).ToString();
			if (n < 0 || n >= this.arraynumber)
				return false;
			// 明細を先に入れる。金額は数量・単価の後に入れるので、自動計算より保存値が残る
			for (int i = 0; i < this.ShohinGyo; i++)
			{
				this.ChumonMeisais[i].ShohinNameTextBox.Text = screenrecords[n + i].ShohinName;
				this.ChumonMeisais[i].ShohinCodeTextBox.Text = screenrecords[n + i].ShohinCode;
				this.ChumonMeisais[i].IrisuTextBox.Text = screenrecords[n + i].Irisu;
				this.ChumonMeisais[i].CaseTextBox.Text = screenrecords[n + i].Case;
				this.ChumonMeisais[i].TaniTextBox.Text = screenrecords[n + i].Tani;
				this.ChumonMeisais[i].SuryoTextBox.Text = screenrecords[n + i].Suryo;
				this.ChumonMeisais[i].TeiseigoSuryoTextBox.Text = screenrecords[n + i].TeiseigoSuryo;
				this.ChumonMeisais[i].HikiaiTextBox.Text = screenrecords[n + i].Hikiai;
				this.ChumonMeisais[i].KubunTextBox.Text = screenrecords[n + i].Kubun;
				this.ChumonMeisais[i].GentankaTextBox.Text = screenrecords[n + i].Gentanka;
				this.ChumonMeisais[i].GenkakingakuTextBox.Text = screenrecords[n + i].Genkakingaku;
				this.ChumonMeisais[i].UritankaTextBox.Text = screenrecords[n + i].Uritanka;
				this.ChumonMeisais[i].BikoBaikakingakuTextBox.Text = screenrecords[n + i].BikoBaikakingaku;
			}
			// All header values come from the first record of the slip at slot n.
			this.ShameiTextBox.Text = screenrecords[n].Shamei;
			this.TenmeiTextBox.Text = screenrecords[n].Tenmei;
			this.ShaMiseCodeTextBox.Text = screenrecords[n].ShaMiseCode;
			this.BunruiTextBox.Text = screenrecords[n].BunruiCode;
			this.DenpyoKubunTextBox.Text = screenrecords[n].Denpyokubun;
			this.DenpyoNoTextBox.Text = screenrecords[n].DenpyoNo;
			this.TorihikisakiCodeTextBox.Text = screenrecords[n].TorihikisakiCode;
			this.TorihikisakiMei1TextBox.Text = screenrecords[n].TorihikisakiMei1;
			this.TorihikisakiMei2TextBox.Text = screenrecords[n].TorihikisakiMei2;
			this.NenTextBox.Text = screenrecords[n].Nen;
			this.TukiTextBox.Text = screenrecords[n].Tuki;
			this.DayTextBox.Text = screenrecords[n].Day;
			this.NouhinNenTextBox.Text = screenrecords[n].NouhinNen;
			this.NouhinTukiTextBox.Text = screenrecords[n].NouhinTuki;
			this.NouhinDayTextBox.Text = screenrecords[n].NouhinDay;
			this.BinTextBox.Text = screenrecords[n].Bin;
			this.D1TextBox.Text = screenrecords[n].D1;
			this.D2TextBox.Text = screenrecords[n].D2;
			this.E1TextBox.Text = screenrecords[n].E1;
			this.E2TextBox.Text = screenrecords[n].E2;
			this.F1TextBox.Text = screenrecords[n].F1;
			this.G1TextBox.Text = screenrecords[n].G1;
			this.G2TextBox.Text = screenrecords[n].G2;
			this.H1TextBox.Text = screenrecords[n].H1;
			this.L1TextBox.Text = screenrecords[n].L1;
			this.SuryoGoukeiTextBox.Text = screenrecords[n].SuryoGoukei;
			this.TeiseigoSuryoGoukeiTextBox.Text = screenrecords[n].TeiseigoSuryoGoukei;
			this.GenkakingakuGoukeiTextBox.Text = screenrecords[n].GenkakingakuGoukei;
			this.BaikakingakuGoukeiTextBox.Text = screenrecords[n].BaikakingakuGoukei;
			this.TeiseigoGenkakingakuGoukeiTextBox.Text = screenrecords[n].TeiseigoGenkakingakuGoukei;
			this.TeiseigoBaikakingakuGoukeiTextBox.Text = screenrecords[n].TeiseigoBaikakingakuGoukei;
			this.BikoTextBox.Text = screenrecords[n].Biko;
			this.TeiseiYesTextBox.Text = screenrecords[n].TeiseiYes;
			this.TeiseiNoTextBox.Text = screenrecords[n].TeiseiNo;
			this.JitsuNouhinNenTextBox.Text = screenrecords[n].JitsuNouhinNen;
			this.JitsuNouhinTukiTextBox.Text = screenrecords[n].JitsuNouhinTuki;
			this.JitsuNouhinDayTextBox.Text = screenrecords[n].JitsuNouhinDay;
			// The sample marker replaces whatever D2 value the slip held.
			if (this.sample == "YES")
				this.D2TextBox.Text = SAMPLEMOJI;
			return true;
		}
		/// <summary>
		/// 伝票CSV（1行目は見出し行）を配列に読む。管理No（1列目）が変わるごとに、または ShohinGyo 行ごとに
		/// 次の伝票にする。伝票の空き行は見出しだけを写す。
		/// </summary>
		private void readFileDataToArray(string fn)
		{
			string[] lines = File.ReadAllLines(fn, Encoding.Default);
			// A fresh array discards any slips held before the load.
			screenrecords = new TouitsuProg.BaseForm.screenrecord[this.arraylines];
			// Starting at -ShohinGyo with the row counter full makes the first data line open the
			// slip at slot 0.
			int top = -this.ShohinGyo;
			int gyo = this.ShohinGyo;
			string kanri = null;
			// Index 0 is the header line and is skipped. A file holding only that line leaves
			// arraynumber 0, so no slip is shown.
			for (int l = 1; l < lines.Length; l++)
			{
				string[] col = lines[l].Split(new char[] {
					','
				});
				// Lines split into fewer than CHIKUSEKIDATAGYO fields are skipped and do not count
				// as rows.
				if (col.Length < CHIKUSEKIDATAGYO)
					continue;
				// Example with ShohinGyo 5: seven lines with number A followed by lines with B put
				// A's first five rows at slots 0–4, the sixth and seventh at 5–6, and B from slot
				// 10.
				if (col[0] != kanri || gyo == this.ShohinGyo)
				{
					// Loading stops once the next slip would pass arraylines: with 505 slots the
					// last slip starts at slot 500, for 101 slips at most.
					if (top + 2 * this.ShohinGyo > this.arraylines)
						break;
					top += this.ShohinGyo;
					gyo = 0;
					kanri = col[0];
				}
				TouitsuProg.BaseForm.screenrecord rec = new TouitsuProg.BaseForm.screenrecord();
				rec.DenpyoKanriNo = col[0];
				rec.GyoNo = col[1];
				rec.NyuuryokuYMD = col[2];
				rec.Shamei = col[3];
				rec.Tenmei = col[4];
				rec.ShaMiseCode = col[5];
				rec.BunruiCode = col[6];
				rec.Denpyokubun = col[7];
				rec.DenpyoNo = col[8];
				rec.TorihikisakiCode = col[9];
				rec.TorihikisakiMei1 = col[10];
				rec.TorihikisakiMei2 = col[11];
				rec.Nen = col[12];
				rec.Tuki = col[13];
				rec.Day = col[14];
				rec.NouhinNen = col[15];
				rec.NouhinTuki = col[16];
				rec.NouhinDay = col[17];
				rec.Bin = col[18];
				rec.D1 = col[19];
				rec.D2 = col[20];
				rec.E1 = col[21];
				rec.E2 = col[22];
				rec.F1 = col[23];
				rec.G1 = col[24];
				rec.G2 = col[25];
				rec.H1 = col[26];
				rec.L1 = col[27];
				rec.SuryoGoukei = col[28];
				rec.TeiseigoSuryoGoukei = col[29];
				rec.GenkakingakuGoukei = col[30];
				rec.BaikakingakuGoukei = col[31];
				rec.TeiseigoGenkakingakuGoukei = col[32];
				rec.TeiseigoBaikakingakuGoukei = col[33];
				rec.Biko = col[34];
				rec.TeiseiYes = col[35];
				rec.TeiseiNo = col[36];
				rec.JitsuNouhinNen = col[37];
				rec.JitsuNouhinTuki = col[38];
				rec.JitsuNouhinDay = col[39];
				rec.ShohinName = col[40];
				rec.ShohinCode = col[41];
				rec.Irisu = col[42];
				rec.Case = col[43];
				rec.Tani = col[44];
				rec.Suryo = col[45];
				rec.TeiseigoSuryo = col[46];
				rec.Hikiai = col[47];
				rec.Kubun = col[48];
				rec.Gentanka = col[49];
				rec.Genkakingaku = col[50];
				rec.Uritanka = col[51];
				rec.BikoBaikakingaku = col[52];
				screenrecords[top + gyo] = rec;
				gyo++;
			}
			// Every unfilled slot in the used range is set from the record at its slip's first
			// slot, with the row fields blanked. Example: slot 7 takes slot 5 and gets GyoNo "3".
			for (int i = 0; i < top + this.ShohinGyo; i++)
			{
				if (screenrecords[i].DenpyoKanriNo != null)
					continue;
				TouitsuProg.BaseForm.screenrecord rec = screenrecords[i - i % this.ShohinGyo];
				rec.GyoNo = (i % this.ShohinGyo + 1).ToString();
				rec.ShohinName = "";
				rec.ShohinCode = "";
				rec.Irisu = "";
				rec.Case = "";
				rec.Tani = "";
				rec.Suryo = "";
				rec.TeiseigoSuryo = "";
				rec.Hikiai = "";
				rec.Kubun = "";
				rec.Gentanka = "";
				rec.Genkakingaku = "";
				rec.Uritanka = "";
				rec.BikoBaikakingaku = "";
				screenrecords[i] = rec;
			}
			// Covers every slip read. With nothing read this gives 0, since top is still
			// -ShohinGyo.
			this.arraynumber = top + this.ShohinGyo;
			this.intCurrentArrayNo = 0;
		}
		// バッチ起動の印刷が済んだら終わる
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabling first stops another Tick from firing while the form closes.
			this.timer1.Enabled = false;
			this.Close();
		}
		/// <summary>
		/// Runs the same print routine that batch actions "2" and "3" call.
		/// </summary>
		private void ZenPrintButton_Click(object sender, EventArgs e)
		{
			this.ZenPrintSub();
		}
		/// <summary>
		/// Only the screen is cleared; slips already held in the array are unchanged.
		/// </summary>
		private void GamenClearButton_Click(object sender, EventArgs e)
		{
			this.AllClear();
		}
		// 表示中の伝票を配列に入れてから次・前の伝票に移る
		private void MoveToNextButton_Click(object sender, EventArgs e)
		{
			// If validation or the capacity check fails, the current slip stays on screen and no
			// move happens.
			if (this.setScreenDataToArray(this.intCurrentArrayNo))
				this.readNextArrayDataToScreen();
		}
		private void MoveToPrevButton_Click(object sender, EventArgs e)
		{
			// readPrevArrayDataToScreen runs only after the visible slip has been stored.
			if (this.setScreenDataToArray(this.intCurrentArrayNo))
				this.readPrevArrayDataToScreen();
		}
	}
}
