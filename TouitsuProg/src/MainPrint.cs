/*
 * Prints slips through the GdiPrt engine and then appends the same slips to a monthly accumulation
 * CSV; it also recomputes the slip total boxes from the line rows. PrintSub takes a writer
 * delegate, either DataSave (the slip on screen, read from the controls) or WriteArrayDataToFile
 * (every slip in the screenrecords array). Both writers emit the fields in the same column order.
 * In "PRINT" mode they split decimal values so the fractional digits go into extra trailing
 * columns. PrintSub first calls selectYoshiki and setScreenDataToArray, then writes and prints a
 * temporary file, and only after a successful print writes the data again with "SAVE" and passes
 * it to masterchikuseki. intCurrentArrayNo moves in steps of ShohinGyo to pick which slip's rows
 * are shown and stored.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms; 
using GdiPrt;

namespace TouitsuProg
{
	public partial class Main : TouitsuProg.BaseForm
	{
		/// <summary>
		/// Prints and stores only the slip currently on screen, and shows a completion message.
		/// </summary>
		private void PrintButton_Click(object sender, System.EventArgs e)
		{
			PrintSub(DataSave, true);
		}

		/// <summary>
		/// 印刷して蓄積する。writeData は表示中の伝票（DataSave）か全伝票（WriteArrayDataToFile）を書く。
		/// </summary>
		private void PrintSub(Func<string,string,bool> writeData, bool notify)
		{
			// printfunction is the mode passed to printControl; slip type 6 always uses mode 1,
			// whatever the setting is.
			int intfunction = printfunction;
			if (denpyotype == 6) // 6:見番
				intfunction = 1;

			int intResult = 0;
			// Must run before printControl, because it fills strFormatFile, strPrintername and
			// strPrintPapersize from the chosen radio button's set.
			selectYoshiki();
			// The same fixed path in curDir is reused on every run and overwritten each time.
			strDataFile = curDir + "\\伝票印刷.csv";

			// 印刷前に配列にデータを詰める
			bool blnReserve;
			// Copies the screen into the array at intCurrentArrayNo so that WriteArrayDataToFile
			// sees the current edits. A false result stops everything before any file is written.
			blnReserve = setScreenDataToArray(intCurrentArrayNo);
			if (blnReserve == false)
			{
				return;
			}	

			// 印刷はデータファイルを作成し、型をセットして印刷する、
			if (writeData(strDataFile,"PRINT") == false)
			{
				// A cancel at the totals check, a rejected control character or a failed write all
				// end here, so nothing is printed or stored.
				return;
			}
			// openSesami is called on pfn right before every printControl call; keep it ahead of
			// printControl.
			pfn.openSesami("GOMA");

			// 印刷パターンを、関数printControlで設定する
			intResult = pfn.printControl(intfunction,strFormatFile,strDataFile,"","","",0,strPrintername,strPrintPapersize);
			// 一時ファイルを削除
			System.IO.File.Delete(strDataFile);
			
			// プリンタの環境がおかしいので通知を出す
			if (intResult != 0 )
			{
				// Any nonzero printControl result counts as failure. The temporary file has
				// already been deleted by this point, whether or not printing worked.
				string strGetErrorMessage = pfn.getErrorMessage();
				if (strGetErrorMessage.Trim().Length == 0)
				{
					// Used when pfn returns blank or whitespace-only error text.
					System.Windows.Forms.MessageBox.Show("印刷環境が正しくありません確認ください。","エラー");		
					return;					
				}
				else
					System.Windows.Forms.MessageBox.Show(pfn.getErrorMessage());

				// Every failure branch returns here, so a slip that did not print is never
				// accumulated.
				return;
			}

			//データを蓄積する
			if (System.IO.Directory.Exists(dataDir) == false)
			{
				// The slip has already printed at this point; only the accumulation is skipped.
				System.Windows.Forms.MessageBox.Show("データ保管フォルダーが存在しません。","エラー");
				
				return;
			}

			//ファイル名はシステム日付(YYYYMM)に
			string strSystemYmd = System.DateTime.Now.ToString("yyyyMM");
			// The file name carries only the year and month, so every print in one calendar month
			// appends to the same file, and a new month starts a new file.
			string strTarget = dataDir + "\\蓄積" + strSystemYmd + ".csv";
			// A second temporary file, written with "SAVE" so decimals stay inline and the slip
			// number is never blanked.
			strDataFile = TouitsuProg.BaseForm.curDir + "\\蓄積.csv";
			// 伝票のデータを一時ファイルに保存（取り消し・失敗なら蓄積しない）
			if (writeData(strDataFile,"SAVE") == false)
			{
				// With DataSave as the writer, kanriNo was incremented by the "PRINT" call and is
				// incremented again by this call, so the stored management number is one higher
				// than the printed one. The totals check and its dialog also run a second time.
				return;
			}

			//蓄積ファイルへデータを追加する
			masterchikuseki(strTarget,strDataFile);

			//データファイルを削除する
			System.IO.File.Delete(strDataFile);

			// False only from ZenPrintSub in batch mode; error dialogs above still appear either
			// way.
			if (notify)
				System.Windows.Forms.MessageBox.Show("印刷を完了しました。","");
		}

		// 使用する定型を変更する
		private void selectYoshiki()
		{
			// Chooses between two sets of format file, printer and paper size. The "R" set applies
			// when RenzokushiRadioButton is checked, otherwise the "T" set.
			if (RenzokushiRadioButton.Checked)
			{
				// The format file name is taken relative to curDir.
				strFormatFile = curDir + "\\" + FormatFilenameRTextBox.Text;
				strPrintername = printerName1ComboBox.Text;
				strPrintPapersize = Youshisize1ComboBox.Text;
			}
			else
			{
				strFormatFile = curDir + "\\" + FormatFilenameTTextBox.Text;
				strPrintername = printerName2ComboBox.Text;
				strPrintPapersize = Youshisize2ComboBox.Text;
			}
		}

		/// <summary>
		/// 配列にある全伝票を印刷して蓄積する（全印刷ボタンとバッチ起動）。バッチでは完了の通知を出さない。
		/// </summary>
		private void ZenPrintSub()
		{
			// Any RunMode other than "BATCH" keeps the completion message.
			PrintSub(WriteArrayDataToFile, RunMode != "BATCH");
		}

		/// <summary>
		/// Sums the quantity, corrected quantity, cost amount and sale amount of all rows into the
		/// total boxes. Validation runs over every row before any box is written, so a bad entry
		/// leaves every total unchanged.
		/// </summary>
		private void AutomaticCalculation(object sender, System.EventArgs e)
		{						
			// 数量の検出
			double dblSuryoAll		= 0;
			double dblTeiseigoSuryo = 0;
			double dblGenkaMoney	= 0;
			double dblBaikaMoney	= 0;

			// Each flag becomes 1 once any row has a usable value in that column. intSePoSu and
			// intSePoTe record whether any quantity contained a decimal point, which chooses the
			// one-decimal display format.
			int intSuryo				= 0;
			int intTSuryo				= 0;
			int intGenka				= 0;
			int intBaika				= 0;
			int intSePoSu				= 0;
			int intSePoTe				= 0;

			// A row is summed only if it has a product name, a cost amount or a sale amount. A row
			// with only a quantity typed in is skipped entirely, so its quantity is not counted.
			for (int index=0; index<ShohinGyo; index++)
			{
				// いずれも値がなければ明細数ループ
				if (ChumonMeisais[index].Controls["ShohinNameTextBox"].Text.Trim().Length == 0 &&
					ChumonMeisais[index].Controls["GenkakingakuTextBox"].Text.Trim().Length == 0 &&
					ChumonMeisais[index].Controls["BikoBaikakingakuTextBox"].Text.Trim().Length == 0)
				{
					continue;
				}

				// 数値チェック
				if (ChumonMeisais[index].Controls["SuryoTextBox"].Text.Trim().Length != 0)
				{
					// The decimal flag is set before the sign-only test, so a lone "." still
					// switches the total to one-decimal format while adding nothing.
					if (ChumonMeisais[index].Controls["SuryoTextBox"].Text.Contains("."))
						intSePoSu = 1;

					// A bare "-", "+" or "." is treated as an unfinished entry and skipped rather
					// than rejected. The comparison uses the untrimmed text, so " -" goes on to
					// isNumeric.
					if (ChumonMeisais[index].Controls["SuryoTextBox"].Text == "-" || ChumonMeisais[index].Controls["SuryoTextBox"].Text == "+" || ChumonMeisais[index].Controls["SuryoTextBox"].Text == ".")
					{
						// 符号のみの場合は加算しない
					}
					else
					{
						// The first non-numeric entry in any column stops the whole calculation
						// and leaves all totals as they were.
						if (!isNumeric(ChumonMeisais[index].Controls["SuryoTextBox"].Text))
						{
							System.Windows.Forms.MessageBox.Show("数字以外の文字が入力されているので自動計算をスキップします。");
							return;
						}
						else
						{
							// For example, rows of 1.5 and 2 give 3.5, and because the decimal
							// flag is set this is shown as "3.5".
							dblSuryoAll += double.Parse(ChumonMeisais[index].Controls["SuryoTextBox"].Text);
							// 数量入力がある場合 1
							intSuryo = 1;
						}
					}
				}

				// 数値チェック
				if (ChumonMeisais[index].Controls["TeiseigoSuryoTextBox"].Text.Trim().Length != 0)
				{
					if (ChumonMeisais[index].Controls["TeiseigoSuryoTextBox"].Text.Contains("."))
						intSePoTe = 1;

					if (ChumonMeisais[index].Controls["TeiseigoSuryoTextBox"].Text == "-" || ChumonMeisais[index].Controls["TeiseigoSuryoTextBox"].Text == "+" || ChumonMeisais[index].Controls["TeiseigoSuryoTextBox"].Text == ".")
					{
						// 符号のみの場合は加算しない
					}
					else
					{
						if (!isNumeric(ChumonMeisais[index].Controls["TeiseigoSuryoTextBox"].Text))
						{
							System.Windows.Forms.MessageBox.Show("数字以外の文字が入力されているので自動計算をスキップします。");
							return;
						}
						else
						{
							// Summed the same way as the quantity, with its own decimal flag.
							dblTeiseigoSuryo += double.Parse(ChumonMeisais[index].Controls["TeiseigoSuryoTextBox"].Text);
							// 訂正数量入力がある場合 1
							intTSuryo = 1;
						}
					}
				}

				if (ChumonMeisais[index].Controls["GenkakingakuTextBox"].Text.Trim().Length != 0 )
				{
					if (ChumonMeisais[index].Controls["GenkakingakuTextBox"].Text == "-" || ChumonMeisais[index].Controls["GenkakingakuTextBox"].Text == "+" || ChumonMeisais[index].Controls["GenkakingakuTextBox"].Text == ".")
					{
						// 符号のみの場合は加算しない
					}
					else
					{
						if (!isNumeric(ChumonMeisais[index].Controls["GenkakingakuTextBox"].Text))
						{
							System.Windows.Forms.MessageBox.Show("数字以外の文字が入力されているので自動計算をスキップします。");
							return;
						}
						else
						{
							// Money amounts have no decimal flag; their total is later shown with
							// the default double formatting.
							dblGenkaMoney += double.Parse(ChumonMeisais[index].Controls["GenkakingakuTextBox"].Text);
							// 原価入力がある場合 1
							intGenka = 1;
						}
					}
				}
				
				if (ChumonMeisais[index].Controls["BikoBaikakingakuTextBox"].Text.Trim().Length != 0)
				{
					if (ChumonMeisais[index].Controls["BikoBaikakingakuTextBox"].Text == "-" || ChumonMeisais[index].Controls["BikoBaikakingakuTextBox"].Text == "+" || ChumonMeisais[index].Controls["BikoBaikakingakuTextBox"].Text == ".")
					{
						// 符号のみの場合は加算しない
					}
					else
					{
						if (!isNumeric(ChumonMeisais[index].Controls["BikoBaikakingakuTextBox"].Text))
						{
							System.Windows.Forms.MessageBox.Show("数字以外の文字が入力されているので自動計算をスキップします。");
							return;
						}
						else
						{
							dblBaikaMoney += double.Parse(ChumonMeisais[index].Controls["BikoBaikakingakuTextBox"].Text);
							// 売価入力がある場合 1
							intBaika = 1;
						}
					}
				}
			}

			// The limits apply to the sums, not to each row, and are looked up by slip type with
			// the category "合計" for money or "数量" for quantities. Any failure stops before a box
			// is changed.
			if (!checkValueLimit(denpyotype,"合計",dblGenkaMoney))
			{
				System.Windows.Forms.MessageBox.Show("合計の値が許容範囲外です。自動計算を中止します。");
				return;
			}

			if (!checkValueLimit(denpyotype,"合計",dblBaikaMoney))
			{
				System.Windows.Forms.MessageBox.Show("合計の値が許容範囲外です。自動計算を中止します。");
				return;
			}

			if (!checkValueLimit(denpyotype,"数量",dblSuryoAll))
			{
				System.Windows.Forms.MessageBox.Show("数量合計の値が許容範囲外です。自動計算を中止します。");
				return;
			}

			if (!checkValueLimit(denpyotype,"数量",dblTeiseigoSuryo))
			{
				System.Windows.Forms.MessageBox.Show("訂正数量合計の値が許容範囲外です。自動計算を中止します。");
				return;
			}
			
			// 表示区分の初期化
			if (denpyotype == 2 || denpyotype == 3)
			{
				// Only slip types 2 and 3 reset the correction marks to "not corrected" before the
				// decision below; other types keep their current marks.
				TeiseiNoTextBox.Text		= "○";
				TeiseiYesTextBox.Text		= "";
			}

			// For types 0, 2, 3 and 12, a single corrected quantity on any row switches the slip
			// to corrected-mode totals.
			if (denpyotype == 0 || denpyotype == 2 || denpyotype == 3 || denpyotype == 12)
			{
				if (intTSuryo == 1)
				{
					TeiseiNoTextBox.Text		= "";
					TeiseiYesTextBox.Text		= "○";
					// 訂正数量が入ったので訂正前の合計は空白にする
					GenkakingakuGoukeiTextBox.Text        = "";
					BaikakingakuGoukeiTextBox.Text		  = "";
					TeiseigoGenkakingakuGoukeiTextBox.Text = "";
					TeiseigoBaikakingakuGoukeiTextBox.Text = "";	
	 
					// "#0.0" keeps one decimal place and rounds away further digits. "#0" gives a
					// whole number, so 3 and 4 give "7". SuryoGoukeiTextBox is not touched in this
					// branch.
					if (intSePoTe == 1)
						// 小数点があれば
						TeiseigoSuryoGoukeiTextBox.Text = dblTeiseigoSuryo.ToString("#0.0");
					else
						// 小数点がなければ
						TeiseigoSuryoGoukeiTextBox.Text = dblTeiseigoSuryo.ToString("#0");
			 
					// The money sums go only into the corrected total boxes here; the uncorrected
					// money totals were just blanked.
					if (intGenka == 1)
						TeiseigoGenkakingakuGoukeiTextBox.Text = dblGenkaMoney.ToString();
					else
						TeiseigoGenkakingakuGoukeiTextBox.Text = "";

					if (intBaika == 1)
						TeiseigoBaikakingakuGoukeiTextBox.Text = dblBaikaMoney.ToString();
					else
						TeiseigoBaikakingakuGoukeiTextBox.Text = "";

					// Returns so that the uncorrected totals below are not filled in as well.
					return; 
				}
			}
			// Reached when no corrected quantity was entered or the slip type has no correction
			// mode, so the corrected totals are cleared.
			TeiseigoSuryoGoukeiTextBox.Text        = "";
			TeiseigoGenkakingakuGoukeiTextBox.Text = "";
			TeiseigoBaikakingakuGoukeiTextBox.Text = "";	

			// 数量が入ってない場合は合計は無効
			if (intSuryo == 1)
			{
				// The quantity total is filled only when some row has a quantity.
				if (intSePoSu == 1)
					// 小数点があれば
					SuryoGoukeiTextBox.Text = dblSuryoAll.ToString("#0.0");
				else
					// 小数点がなければ
					SuryoGoukeiTextBox.Text = dblSuryoAll.ToString("#0");
			
				if (intGenka == 1)
					GenkakingakuGoukeiTextBox.Text = dblGenkaMoney.ToString();
				else
					GenkakingakuGoukeiTextBox.Text = "";

				if (intBaika == 1)
					BaikakingakuGoukeiTextBox.Text = dblBaikaMoney.ToString();
				else
					BaikakingakuGoukeiTextBox.Text = "";
			}
			else
			{
				// Without any quantity, only the quantity total is blanked; the money total boxes
				// keep whatever they held before.
				SuryoGoukeiTextBox.Text     = "";
			}
		}


		/// <summary>
		/// Writes one CSV line for each named row of the slip on screen to fn, which is truncated
		/// first. "DATA" adds a header line, "PRINT" moves decimal digits into trailing columns and
		/// may blank the slip number, and any other kubun writes the text as it stands. Returns
		/// false on a user cancel, a control character, a check mark or an exception.
		/// </summary>
		private bool DataSave(string fn,string kubun)
		{
			// 画面明細のチェック
			string strIfErr = CheckGoukeiSub();
			// CheckGoukeiSub returns the pages whose row sums disagree with the totals, or blank
			// text. Choosing OK continues despite the mismatch.
			if (strIfErr.Trim().Length != 0)
			{
				DialogResult result2 = MessageBox.Show("画面の明細（数量、原価金額、売価金額のどれか）を足した値と画面上の合計値に矛盾があります。【該当ページ：" + strIfErr + "】処理を継続しますか？","処理継続確認画面",MessageBoxButtons.OKCancel , MessageBoxIcon.Question);
				if (result2 ==DialogResult.Cancel)
				{
					MessageBox.Show("処理をキャンセルしました");
					return false;
				}
			}

			// 値のデータチェック			
			try
			{
				// 新規作成
				StreamWriter sw = new StreamWriter(fn,false,System.Text.Encoding.Default);

				// The finally block closes the writer even when a check below returns false
				// partway through, leaving a closed file that holds only the rows already written.
				try
				{
					// The header comes from BaseForm.head; "PRINT" and "SAVE" files have none.
					if (kubun == "DATA")
					{
						sw.WriteLine(TouitsuProg.BaseForm.head);
					}

					// 管理No
					kanriNo++;
					//ページ数カウント用
					int intPageNo = 0;
					// kanriNo has just been incremented once for this call and is shared by every
					// row of the file. intPageNo counts only written rows, so it runs 1, 2, 3 even
					// when blank rows lie between them.
					int index;
					string strPageNo;

					for (index=0; index<ShohinGyo; index++)
					{

						// 商品名がない明細は出力しない
						if (ChumonMeisais[index].ShohinNameTextBox.Text.Trim().Length == 0)
						{		
							// A row without a product name uses up no page number.
							continue;						
						}

						// ページ数
						intPageNo++;
						strPageNo = intPageNo.ToString();

						if (sample == "YES")
						{
							// In sample mode the D2 box on screen is overwritten, and the change
							// stays after the write.
							D2TextBox.Text	  = SAMPLEMOJI ;
						}						

						// The header fields are checked again for every row. The first field that
						// fails returns false, and rows already written stay in the file.
						if (checkControlChar(ShameiTextBox.Text                  ))     {return false;}
						if (checkControlChar(TenmeiTextBox.Text                  ))     {return false;}
						if (checkControlChar(ShaMiseCodeTextBox.Text             ))     {return false;}
						if (checkControlChar(BunruiTextBox.Text                  ))     {return false;}
						if (checkControlChar(DenpyoKubunTextBox.Text             ))     {return false;}
						if (checkControlChar(DenpyoNoTextBox.Text                ))     {return false;}
						if (checkControlChar(TorihikisakiCodeTextBox.Text        ))     {return false;}
						if (checkControlChar(TorihikisakiMei1TextBox.Text        ))     {return false;}
						if (checkControlChar(TorihikisakiMei2TextBox.Text        ))     {return false;}
						if (checkControlChar(NenTextBox.Text                     ))     {return false;}
						if (checkControlChar(TukiTextBox.Text                    ))     {return false;}
						if (checkControlChar(DayTextBox.Text                     ))     {return false;}
						if (checkControlChar(NouhinNenTextBox.Text               ))     {return false;}
						if (checkControlChar(NouhinTukiTextBox.Text              ))     {return false;}
						if (checkControlChar(NouhinDayTextBox.Text               ))     {return false;}
						if (checkControlChar(BinTextBox.Text                     ))     {return false;}
						if (checkControlChar(D1TextBox.Text                      ))     {return false;}
						if (checkControlChar(D2TextBox.Text                      ))     {return false;}
						if (checkControlChar(E1TextBox.Text                      ))     {return false;}
						if (checkControlChar(E2TextBox.Text                      ))     {return false;}
						if (checkControlChar(F1TextBox.Text                      ))     {return false;}
						if (checkControlChar(G1TextBox.Text                      ))     {return false;}
						if (checkControlChar(G2TextBox.Text                      ))     {return false;}
						if (checkControlChar(H1TextBox.Text                      ))     {return false;}
						if (checkControlChar(L1TextBox.Text                      ))     {return false;}
						if (checkControlChar(SuryoGoukeiTextBox.Text             ))     {return false;}
						if (checkControlChar(TeiseigoSuryoGoukeiTextBox.Text     ))     {return false;}
						if (checkControlChar(GenkakingakuGoukeiTextBox.Text      ))     {return false;}
						if (checkControlChar(BaikakingakuGoukeiTextBox.Text      ))     {return false;}
						if (checkControlChar(TeiseigoGenkakingakuGoukeiTextBox.Text))   {return false;}
						if (checkControlChar(TeiseigoBaikakingakuGoukeiTextBox.Text) )  {return false;}
						if (checkControlChar(BikoTextBox.Text                    ))     {return false;}
						if (checkControlChar(TeiseiYesTextBox.Text               ))     {return false;}
						if (checkControlChar(TeiseiNoTextBox.Text                ))     {return false;}
						if (checkControlChar(JitsuNouhinNenTextBox.Text          ))     {return false;}
						if (checkControlChar(JitsuNouhinTukiTextBox.Text         ))     {return false;}
						if (checkControlChar(JitsuNouhinDayTextBox.Text          ))     {return false;}
						if (checkControlChar(ChumonMeisais[index].ShohinNameTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].ShohinCodeTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].IrisuTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].CaseTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].TaniTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].SuryoTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].TeiseigoSuryoTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].HikiaiTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].KubunTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].GentankaTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].GenkakingakuTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].UritankaTextBox.Text)) {return false;}
						if (checkControlChar(ChumonMeisais[index].BikoBaikakingakuTextBox.Text)) {return false;}

						// Only an exact, whole-field check mark in these two row fields is
						// rejected.
						if (ChumonMeisais[index].HikiaiTextBox.Text == "✔" || ChumonMeisais[index].KubunTextBox.Text == "✔")
						{
							MessageBox.Show("✔文字は使用できません。","エラー");		
							return false;	
						}
							// The column order here must match WriteArrayDataToFile and the print
							// format; adding a column shifts every column after it.
							sw.Write( kanriNo.ToString() );
							sw.Write( ',' );

							// ページ数
							sw.Write(strPageNo);
							sw.Write( ',' );

							// システム日付
							sw.Write(date);
							sw.Write( ',' );
						
							sw.Write( ShameiTextBox.Text );
							sw.Write( ',' );

						    // When a type-6 slip is printed, the store name and the corrected mark
						    // share one column, joined by a space.
						    if (denpyotype == 6 && kubun == "PRINT") // 見番
							{
								sw.Write( TenmeiTextBox.Text + ' ' + TeiseiYesTextBox.Text ); // 印刷の場合は訂正フラグを店名の後にくっつけて出力
							}
							else 
							{
								sw.Write( TenmeiTextBox.Text );
							}
							sw.Write( ',' );
						
							sw.Write( ShaMiseCodeTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( BunruiTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( DenpyoKubunTextBox.Text );
							sw.Write( ',' );
										
							// The slip number is blanked only in the print file; the stored "SAVE"
							// file keeps it.
							if (kubun == "PRINT" && PrintNoRadioButton.Checked)
							{ // 印刷と「No印刷」の場合は伝票Noを空白にする
								sw.Write("");
							}
							else
							{
								sw.Write( DenpyoNoTextBox.Text );
							}
							
							sw.Write( ',' );
						
							sw.Write( TorihikisakiCodeTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( TorihikisakiMei1TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( TorihikisakiMei2TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( NenTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( TukiTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( DayTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( NouhinNenTextBox.Text );
							sw.Write( ',' ); 
						
							sw.Write( NouhinTukiTextBox.Text );
							sw.Write( ',' );						
						
							sw.Write( NouhinDayTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( BinTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( D1TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( D2TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( E1TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( E2TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( F1TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( G1TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( G2TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( H1TextBox.Text );
							sw.Write( ',' );
						
							sw.Write( L1TextBox.Text );
							sw.Write( ',' );

							// For example, "12.5" splits into "12" and "5": the print file gets
							// "12" here and "5" in a trailing column. "12" or "" yields one part
							// and a blank trailing column. Text with two or more points, such as
							// "1.2.3", gives "1" here and a blank trailing column.
							string[] suryoGoukeiParts = SuryoGoukeiTextBox.Text.Split('.');
							if (kubun == "PRINT")
							{
								sw.Write(suryoGoukeiParts[0]);
							}
							else
							{ 
								sw.Write( SuryoGoukeiTextBox.Text );
							}
							sw.Write( ',' );

							string[] teiseigoSuryoGoukeiParts = TeiseigoSuryoGoukeiTextBox.Text.Split('.');
							if (kubun == "PRINT")
							{
								sw.Write(teiseigoSuryoGoukeiParts[0]);
							}
							else 
							{
								sw.Write( TeiseigoSuryoGoukeiTextBox.Text );
							}
							sw.Write( ',' );
						
							sw.Write( GenkakingakuGoukeiTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( BaikakingakuGoukeiTextBox.Text );
							sw.Write( ',' );

							sw.Write( TeiseigoGenkakingakuGoukeiTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( TeiseigoBaikakingakuGoukeiTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( BikoTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( TeiseiYesTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( TeiseiNoTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( JitsuNouhinNenTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( JitsuNouhinTukiTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( JitsuNouhinDayTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( ChumonMeisais[index].ShohinNameTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( ChumonMeisais[index].ShohinCodeTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( ChumonMeisais[index].IrisuTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( ChumonMeisais[index].CaseTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( ChumonMeisais[index].TaniTextBox.Text );
							sw.Write( ',' );
						
							// Row quantities are split the same way. The cost and sale amounts and
							// the sale unit price are written whole.
							string[] suryoParts = ChumonMeisais[index].SuryoTextBox.Text.Split('.');
							if (kubun == "PRINT")
							{
								sw.Write( suryoParts[0] );
							}
							else
							{
								sw.Write( ChumonMeisais[index].SuryoTextBox.Text );
							}
							sw.Write( ',' );
						
							string[] teiseigoSuryoParts = ChumonMeisais[index].TeiseigoSuryoTextBox.Text.Split('.');
							if (kubun == "PRINT")
							{
								sw.Write( teiseigoSuryoParts[0] );
							}
							else
							{
								sw.Write(ChumonMeisais[index].TeiseigoSuryoTextBox.Text);
							}
							sw.Write( ',' );
						
							sw.Write( ChumonMeisais[index].HikiaiTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( ChumonMeisais[index].KubunTextBox.Text );
							sw.Write( ',' );
						
							// The cost unit price is the fifth value split for printing; its
							// fraction goes into the last trailing column.
							string[] gentankaParts = ChumonMeisais[index].GentankaTextBox.Text.Split('.');
							if (kubun == "PRINT")
							{
								sw.Write( gentankaParts[0] );
							}
							else
							{
								sw.Write( ChumonMeisais[index].GentankaTextBox.Text );
							}
							sw.Write( ',' );
														
							sw.Write( ChumonMeisais[index].GenkakingakuTextBox.Text );
							sw.Write( ',' );
						
							sw.Write( ChumonMeisais[index].UritankaTextBox.Text );
							sw.Write( ',' );
						
							// No comma follows this last regular column. In "PRINT" mode, five
							// decimal columns follow, each preceded by a comma.
							sw.Write( ChumonMeisais[index].BikoBaikakingakuTextBox.Text );
							
							// 印刷の場合は小数部分を別項目として後ろに出力する
							if (kubun == "PRINT" )
							{ 
								// 数量の小数部分
								sw.Write( ',');
								if (suryoGoukeiParts.Length == 2)
								{
									sw.Write(suryoGoukeiParts[1]);
								}
								else
								{
									sw.Write("");
								}

								// 訂正数の小数部分
								sw.Write( ',');
								if (teiseigoSuryoGoukeiParts.Length == 2)
								{
									sw.Write( teiseigoSuryoGoukeiParts[1]);
								}
								else
								{
									sw.Write("");
								}

								// 明細数量の小数部分
								sw.Write( ',');
								if (suryoParts.Length == 2)
								{
									sw.Write( suryoParts[1]);
								}
								else
								{
									sw.Write("");
								}
								
								
								// 明細訂正数の小数部分
								sw.Write( ',');
								if (teiseigoSuryoParts.Length == 2)
								{
									sw.Write( teiseigoSuryoParts[1]);
								}
								else
								{
									sw.Write("");
								}
								
								// 明細原単価の小数部分
								sw.Write( ',');
								if (gentankaParts.Length == 2)
								{
									sw.Write( gentankaParts[1]);
								}
								else
								{
									sw.Write("");
								}
							}

							// Writes the writer's own line terminator to end the row.
							sw.Write(sw.NewLine);						
					}
				}
				finally
				{
					// Runs before the catch below handles any exception, so the file is closed
					// first.
					sw.Flush();
					sw.Close();
				}
			}
			catch (System.Exception)
			{
				// Every exception, including a failure to open fn, ends here with a message and
				// false; the file may already hold some rows.
				MessageBox.Show("ファイル作成に失敗しました。","エラー");		
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes every named record in screenrecords from 0 to arraynumber, covering all slips,
		/// using stored values rather than the screen controls. There are no control-character or
		/// check-mark checks, and exceptions from the file I/O are not caught here, so they reach
		/// the caller.
		/// </summary>
		public bool WriteArrayDataToFile(string fn,string kubun)
		{
			// 画面明細のチェック
			string strIfErr = CheckGoukeiSub();
			if (strIfErr.Trim().Length != 0)
			{
				DialogResult result2 = MessageBox.Show("画面の明細（数量、原価金額、売価金額のどれか）を足した値と画面上の合計値に矛盾があります。【該当ページ：" + strIfErr + "】処理を継続しますか？","処理継続確認画面",MessageBoxButtons.OKCancel , MessageBoxIcon.Question);
				if (result2 ==DialogResult.Cancel)
				{
					MessageBox.Show("処理をキャンセルしました");
					return false;
				}
			}

			// Truncates fn; the same kubun rules as in DataSave apply.
			StreamWriter sw = new StreamWriter(fn,false,System.Text.Encoding.Default);
			// 新規
				
			if (kubun == "DATA")
			{
				sw.WriteLine(head);
			}
			int index = 0;
			while ( index < arraynumber )
			{
				if (sample == "YES")
				{
					// In sample mode the stored record itself is changed, even for entries that
					// are then skipped.
					screenrecords[index].D2	  = SAMPLEMOJI ;
				}				

				// A null or empty product name skips the record without writing anything.
				if (screenrecords[index].ShohinName == "" || screenrecords[index].ShohinName == null)
				{
					index++;
					continue;
				}
			
				// The management number, row number and input date come from the stored record
				// rather than from counters, so they are not renumbered here.
				sw.Write( screenrecords[index].DenpyoKanriNo     + ",");
				sw.Write( screenrecords[index].GyoNo             + ",");
				sw.Write( screenrecords[index].NyuuryokuYMD      + ",");
				sw.Write( screenrecords[index].Shamei            + ",");
				if (denpyotype == 6 && kubun == "PRINT")
				{
					sw.Write( screenrecords[index].Tenmei + " " + screenrecords[index].TeiseiYes + ",");
				}
				else 
				{
					sw.Write( screenrecords[index].Tenmei + ",");
				}
				sw.Write( screenrecords[index].ShaMiseCode       + ",");
				sw.Write( screenrecords[index].BunruiCode        + ",");
				sw.Write( screenrecords[index].Denpyokubun       + ",");
				if (kubun == "PRINT" && PrintNoRadioButton.Checked)
				{ // 印刷と「No印刷」の場合は伝票Noを空白にする
					// Writes only the separator, which leaves an empty slip number column.
					sw.Write(",");
				}			
				else
				{
					sw.Write( screenrecords[index].DenpyoNo          + ",");
				}
				sw.Write( screenrecords[index].TorihikisakiCode  + ",");
				sw.Write( screenrecords[index].TorihikisakiMei1  + ",");
				sw.Write( screenrecords[index].TorihikisakiMei2  + ",");
				sw.Write( screenrecords[index].Nen               + ",");
				sw.Write( screenrecords[index].Tuki              + ",");
				sw.Write( screenrecords[index].Day               + ",");
				sw.Write( screenrecords[index].NouhinNen         + ",");
				sw.Write( screenrecords[index].NouhinTuki        + ",");
				sw.Write( screenrecords[index].NouhinDay         + ",");
				sw.Write( screenrecords[index].Bin               + ",");
				sw.Write( screenrecords[index].D1                + ",");
				sw.Write( screenrecords[index].D2                + ",");
				sw.Write( screenrecords[index].E1                + ",");
				sw.Write( screenrecords[index].E2                + ",");
				sw.Write( screenrecords[index].F1                + ",");
				sw.Write( screenrecords[index].G1                + ",");
				sw.Write( screenrecords[index].G2                + ",");
				sw.Write( screenrecords[index].H1                + ",");
				sw.Write( screenrecords[index].L1                + ",");

				// Totals and quantities are split on '.' exactly as in DataSave, with the integer
				// part here and the fraction appended at the end.
				string[] suryoGoukeiParts = screenrecords[index].SuryoGoukei.Split('.');
				if (kubun == "PRINT")
				{
					sw.Write( suryoGoukeiParts[0] + "," );
				}
				else
				{ 
					sw.Write( screenrecords[index].SuryoGoukei       + ",");
				}

				string[] teiseigoSuryoGoukeiParts = screenrecords[index].TeiseigoSuryoGoukei.Split('.');
				if (kubun == "PRINT")
				{
					sw.Write( teiseigoSuryoGoukeiParts[0] + "," );
				}
				else 
				{
					sw.Write( screenrecords[index].TeiseigoSuryoGoukei + ",");
				}
				sw.Write( screenrecords[index].GenkakingakuGoukei           + ",");
				sw.Write( screenrecords[index].BaikakingakuGoukei           + ",");
				sw.Write( screenrecords[index].TeiseigoGenkakingakuGoukei   + ",");
				sw.Write( screenrecords[index].TeiseigoBaikakingakuGoukei   + ",");
				sw.Write( screenrecords[index].Biko              + ",");
				sw.Write( screenrecords[index].TeiseiYes         + ",");
				sw.Write( screenrecords[index].TeiseiNo          + ",");
				sw.Write( screenrecords[index].JitsuNouhinNen    + ",");
				sw.Write( screenrecords[index].JitsuNouhinTuki   + ",");
				sw.Write( screenrecords[index].JitsuNouhinDay    + ",");
				sw.Write( screenrecords[index].ShohinName        + ",");
				sw.Write( screenrecords[index].ShohinCode        + ",");
				sw.Write( screenrecords[index].Irisu             + ",");
				sw.Write( screenrecords[index].Case              + ",");
				sw.Write( screenrecords[index].Tani              + ",");

				string[] suryoParts = screenrecords[index].Suryo.Split('.');
				if (kubun == "PRINT")
				{
					sw.Write( suryoParts[0] + "," );
				}
				else
				{
					sw.Write( screenrecords[index].Suryo             + ",");
				}
				string[] teiseigoSuryoParts = screenrecords[index].TeiseigoSuryo.Split('.');
				if (kubun == "PRINT")
				{
					sw.Write( teiseigoSuryoParts[0] + "," );
				}
				else
				{
					sw.Write( screenrecords[index].TeiseigoSuryo     + ",");
				}

				sw.Write( screenrecords[index].Hikiai            + ",");
				sw.Write( screenrecords[index].Kubun             + ",");

				string[] gentankaParts = screenrecords[index].Gentanka.Split('.');
				if (kubun == "PRINT")
				{
					sw.Write( gentankaParts[0] + "," );
				}
				else
				{
					sw.Write( screenrecords[index].Gentanka          + ",");
				}

				sw.Write( screenrecords[index].Genkakingaku      + ",");
				sw.Write( screenrecords[index].Uritanka          + ",");
				// Unlike DataSave, a comma follows this column, so in "PRINT" mode the first
				// decimal column comes right after it. In other modes each line ends with a
				// trailing comma.
				sw.Write( screenrecords[index].BikoBaikakingaku  + ",");

				// 印刷の場合は小数部分を別項目として後ろに出力する
				if (kubun == "PRINT" )
				{ 
					// 数量の小数部分
					if (suryoGoukeiParts.Length == 2)
					{
						sw.Write( suryoGoukeiParts[1] );
					}
					else
					{
						sw.Write("");
					}
					sw.Write( ',');			

					// 訂正数量の小数部分
					if (teiseigoSuryoGoukeiParts.Length == 2)
					{
						sw.Write( teiseigoSuryoGoukeiParts[1] );
					}
					else
					{
						sw.Write("");
					}
					sw.Write( ',');

					// 明細数量の小数部分
					if (suryoParts.Length == 2)
					{
						sw.Write( suryoParts[1] );
					}
					else
					{
						sw.Write("");
					}
					sw.Write( ',');
					
					// 明細訂正数量の小数部分
					if (teiseigoSuryoParts.Length == 2)
					{
						sw.Write( teiseigoSuryoParts[1] );
					}
					else
					{
						sw.Write("");
					}
					sw.Write( ',');

					// 明細原単価の小数部分
					if (gentankaParts.Length == 2)
					{
						sw.Write( gentankaParts[1] );
					}
					else
					{
						sw.Write("");
					}
				}
				
				// index must advance before continue, or the loop would never end.
				sw.Write(sw.NewLine);	
				index++;
				continue;
			}
			// Close flushes any buffered text to fn.
			sw.Close();
			return true;
		}

		//	次の伝票の配列にあるデータを画面のウインドウに書き出す
		public void readNextArrayDataToScreen()
		{
			// The last slip page starts at (arraypages-1)*ShohinGyo. For example, with arraypages
			// 10 and ShohinGyo 6, a slip at index 54 cannot move forward.
			if (intCurrentArrayNo >= (arraypages-1)*ShohinGyo )
			{ // 扱い最大枚数だったら抜ける
				System.Windows.Forms.MessageBox.Show("扱える伝票枚数の限界です。","");
			}
			else
			{
				// Each slip occupies ShohinGyo consecutive array entries.
				intCurrentArrayNo = intCurrentArrayNo + ShohinGyo;

				// The previous button appears only if setArrayDataToScreen reports success. The
				// index has already advanced, whatever the result.
				if (setArrayDataToScreen(intCurrentArrayNo) == true)
				{ // 表示できたら前の伝票移動ボタンを表示させる
					MoveToPrevButton.Visible = true;
				}
			}
		}

		//	１枚前の配列にあるデータを画面のウインドウに書き出す
		public void readPrevArrayDataToScreen()
		{
			// Stepping back from the first slip clamps the index at 0. Reaching 0 hides the
			// previous button, because that is the first slip.
			intCurrentArrayNo = intCurrentArrayNo - ShohinGyo;
			if (intCurrentArrayNo <= 0)
			{
				intCurrentArrayNo = 0;
				// ０以下だったら最初の伝票なので、前の伝票移動ボタンを隠す
				MoveToPrevButton.Visible = false;
			}
			// Reloads the slip even when the index was already 0, and its result is ignored.
			setArrayDataToScreen(intCurrentArrayNo); 
		}
	}
}
