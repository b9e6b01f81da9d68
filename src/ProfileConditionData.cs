/*
 * Loads printer profile master data into one DataSet and answers indexed lookups on it for model,
 * ink, area and color-set rows. GetProfileConditionData must run first. It fills the model table
 * through ProfilemdbCtrl, then calls GetInkInfo once per model row, then loads the area and
 * color-set tables. Last, it reads the profile files under the install folder so that GetModelName
 * can filter models against them. The index-based getters read only the shared DataSet and the
 * file-key array. They log entry and exit through MiwsException, report failures through it rather
 * than throwing, and return null on failure.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using TelriVikCom.Common;
using TelriVikCom.ComConst;
using TelriVikCom.Localize;
using TelriVikCom.NtComDll;
using TelriVikCom.Initialize;
using TelriVikCom.MiwsExcept;
using TelriVikCom.ProfileMDB;

namespace TelriVik.Profile
{
    /// <summary>
    /// プロファイル登録設定情報クラス
    /// </summary>
    public class ProfileConditionData
    {
        /// <summary>
        /// Full name of the declaring type; each method joins it to its own name to label its log
        /// entries.
        /// </summary>
        private String strClassName = MethodBase.GetCurrentMethod().DeclaringType.FullName;

        /// <summary>
        /// プロファイル情報
        /// </summary>
		private DataSet mProfileDataSet;

        /// <summary>
        /// プロファイルファイル情報(機種情報)
        /// </summary>
        private String[] m_modelxmlFilePath = null;
        /// <summary>
        /// プロファイルファイル情報件数
        /// </summary>
        private int m_profileFileInfoCnt = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProfileConditionData()
        {
            // プロファイル情報の設定
            mProfileDataSet = new System.Data.DataSet();
            // The DataSet starts with no tables, and the row-count getters treat that as no data
            // and return 0.
            m_profileFileInfoCnt = 0;
        }
        /// <summary>
        /// プロファイル情報の登録台数取得
        /// </summary>
        /// <returns>プロファイル情報の登録台数</returns>
        public int GetRegistPrinterCount()
        {
            // This is the number of profile files read by GetXmlPath, not the number of model
            // rows. It is 0 before loading, and it is reset to 0 when any file fails to parse.
            return m_profileFileInfoCnt;
        }
        /// <summary>
        /// プロファイル情報取得
        /// </summary>
        /// <returns>false:プロファイル情報取得失敗</returns>
        public bool GetProfileConditionData()
        {
            // Stays false unless every step in the try block completes; any throw leaves it false.
            bool isSyncGet = false;
            // Holds the message key or text passed to codeLog before each throw.
            String errMsg = null;

            // ログ出力設定
            MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

            // Steps run in a fixed order: model, ink per model, area, color set, then profile
            // files. The first failure throws codeLog and skips the rest, and any tables already
            // filled stay in the DataSet.
            try
            {
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

                // プロファイルデータ情報取得処理
                ProfilemdbCtrl profileMdbCtrl = new ProfilemdbCtrl();
                
				#region MDB情報取得処理

				// MDB情報取得
				if (!profileMdbCtrl.GetModelInfo(ref mProfileDataSet))
				{
					// エラールート出力設定
					errMsg = AbComMessage.Err_PrinterInitProfileException;
					// A failed load is reported in ERROUT mode with the raw message key. The
					// empty-table checks below use the dialog mode with localized text instead.
					codeLog.SetParameter(MiwsException.OUT_MODE_ERROUT, errMsg);
					
					// エラーの場合
					throw codeLog;
				}
				// 取得件数０件時のエラーチェック
				if(mProfileDataSet.Tables[AbComConst.DS_TBLKEY_MODEL].Rows.Count == 0)
				{
						// エラールート出力設定
						codeLog.SetParameter(MiwsException.OUT_MODE_ERRDIALG, PropLocalize.propMessage.getString(AbComMessage.Err_PrinterInitProfileException));
						
						// エラーの場合
						throw codeLog;
				}
                // ドット抜けチェック用数値データを取得
                DataRowCollection ModelinRows = mProfileDataSet.Tables[AbComConst.DS_TBLKEY_MODEL].Rows;
                // Makes one GetInkInfo call per model row, passing that row's MODEL, MODELSUB and
                // MODELIN values. The loop stops at the first row whose call fails.
                for (int i1 = 0; i1 < ModelinRows.Count; i1++)
                {
                	
					if (!profileMdbCtrl.GetInkInfo(ModelinRows[i1][AbComConst.DS_CLM_NAME_MODEL].ToString(),
						ModelinRows[i1][AbComConst.DS_CLM_NAME_MODELSUB].ToString(),
						ModelinRows[i1][AbComConst.DS_CLM_NAME_MODELIN].ToString(), 
						ref mProfileDataSet))
						{
							// エラールート出力設定
							errMsg = AbComMessage.Err_PrinterInitProfileException + AbComConst.StrSet.STR_ENTER +
							ModelinRows[i1][AbComConst.DS_CLM_NAME_MODEL].ToString() +
							ModelinRows[i1][AbComConst.DS_CLM_NAME_MODELSUB].ToString() +
							ModelinRows[i1][AbComConst.DS_CLM_NAME_MODELIN].ToString() + AbComConst.StrSet.STR_STT1;
							// The logged line names the failing model by joining its three key
							// columns, then STR_STT1; it is written before the dialog message is
							// set.
							codeLog.NtLogOut(1, errMsg);
			                
							// エラー出力
							codeLog.SetParameter(MiwsException.OUT_MODE_ERRDIALG, PropLocalize.propMessage.getString(AbComMessage.Err_PrinterInitProfileException));
			
							// エラーの場合
							throw codeLog;
					    }

			    }

				// AREA情報取得
				if (!profileMdbCtrl.GetAreaInfo (ref mProfileDataSet))
				{
					// エラールート出力設定
					errMsg = AbComMessage.Err_AreaInitProfileException;
					// Same pattern as the model step: a failed call uses ERROUT mode, and an empty
					// table uses the dialog.
					codeLog.SetParameter(MiwsException.OUT_MODE_ERROUT, errMsg);
					
					// エラーの場合
					throw codeLog;
				}
				// 取得件数０件時のエラーチェック
				if(mProfileDataSet.Tables[AbComConst.DS_TBLKEY_AREA].Rows.Count == 0)
				{
						// エラールート出力設定
						codeLog.SetParameter(MiwsException.OUT_MODE_ERRDIALG, PropLocalize.propMessage.getString(AbComMessage.Err_AreaInitProfileException));
						
						// エラーの場合
						throw codeLog;
				}

				// COLORSET情報取得
                if (!profileMdbCtrl.GetColorsetInfo(ref mProfileDataSet))
                {
                    // エラールート出力設定
                    errMsg = AbComMessage.Err_ColorsetInitProfileException;
                    // The color-set table loaded here is the one GetColorSetName later searches by
                    // primary key.
                    codeLog.SetParameter(MiwsException.OUT_MODE_ERROUT, errMsg);

                    // エラーの場合
                    throw codeLog;
                }
                // 取得件数０件時のエラーチェック
                if (mProfileDataSet.Tables[AbComConst.DS_TBLKEY_COLORSET].Rows.Count == 0)
                {
                    // エラールート出力設定
                    codeLog.SetParameter(MiwsException.OUT_MODE_ERRDIALG, PropLocalize.propMessage.getString(AbComMessage.Err_ColorsetInitProfileException));

                    // エラーの場合
                    throw codeLog;
                }

				// プロファイルファイル情報取得
				if (!GetXmlPath())
                {
                    // エラールート出力設定
                    errMsg = AbComMessage.Err_PrinterInitProfileException;
                    // GetXmlPath returns false only when the registry read fails or an exception
                    // escapes it. A missing folder or a bad file still returns true, with the file
                    // count at 0.
                    codeLog.SetParameter(MiwsException.OUT_MODE_ERROUT, errMsg);

                    // エラーの場合
                    throw codeLog;
                }
                #endregion

                // Reached only after all four loads and the file scan succeed.
                isSyncGet = true;
			}
            catch (MiwsException msex)
            {
                // NtOutwithMode reports in whichever mode SetParameter set just before the throw.
                msex.NtOutwithMode();
            }
            catch (Exception ex)
            {
                // エラールート出力設定
                codeLog.SetParameter(ex.Message);
                // Any other exception goes to the dialog with its message, and the method returns
                // false.
                codeLog.NtErrOutWithDialog();
            }
            finally
            {
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
            }
            
            return isSyncGet;
        }
        /// <summary>
        /// 機種情報取得
        /// 機種情報[行数]が取得有ったかを取得する
        /// </summary>
        /// <returns>機種有（取得行数）：機種無（０）</returns>
        public int GetModelNameRowCount()
        {
            // Counts rows only if the DataSet already holds at least one table; before loading it
            // returns 0.
            int iModelCnt = 0;
            // ProfileマスターDB情報を取得有った場合

            if (mProfileDataSet.Tables.Count > 0)
            {
                // 機種情報[行数]を取得する
				 iModelCnt = mProfileDataSet.Tables[AbComConst.DS_TBLKEY_MODEL].Rows.Count;
            }
            return iModelCnt;
        }
        /// <summary>
        /// ドット抜け情報取得
        /// ドット抜け情報[行数]が取得有ったかを取得する
        /// </summary>
        public int GetInkRowCount(String modelID)
        {
            // modelID names a whole table in the DataSet, not a row. The guard checks only that
            // some table exists.
            int iInkCnt = 0;
            // ProfileマスターDB情報を取得有った場合
            if (mProfileDataSet.Tables.Count > 0)
            {
                // ドット抜け情報[行数]を取得する
                iInkCnt = mProfileDataSet.Tables[modelID].Rows.Count;
            }
            return iInkCnt;
        }
        /// <summary>
        /// エリア情報取得
        /// エリア情報[行数]が取得有ったかを取得する
        /// </summary>
        /// <returns>エリア有（取得行数）：エリア無（０）</returns>
        public int GetAreaRowCount()
        {
            // Returns 0 before GetProfileConditionData has added any table; otherwise it returns
            // the area table's row count.
            int iAreaCnt = 0;
            // ProfileマスターDB情報を取得有った場合

            if (mProfileDataSet.Tables.Count > 0)
            {
                // エリア情報[行数]を取得する
				 iAreaCnt = mProfileDataSet.Tables[AbComConst.DS_TBLKEY_AREA].Rows.Count;
			}
            return iAreaCnt;
        }

		/// <summary>
		/// 機種名の取得
		/// </summary>
		/// <param name="idx">取得したい行Index</param>
		/// <param name="bFilter">プロファイルファイル情報で絞り込むか</param>
		/// <returns>機種名(nullで該当データなし)</returns>
		public String GetModelName(Int32 idx, Boolean bFilter)
		{
			// Stays null when the filter rejects the row or when an exception occurs.
			String strModel = null;
			// Starts true, so unfiltered calls, and calls made when no profile files were read,
			// return the name.
			Boolean bMatch = true;
			String strData = null;
			DataRowCollection ModelRows = null;

			// ログ出力設定
			MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

			try
			{
				// ログ記録
				codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

				// idx indexes the model table directly. An out-of-range idx throws
				// IndexOutOfRangeException, which the general catch shows in a dialog, and the
				// method returns null.
				ModelRows = mProfileDataSet.Tables[AbComConst.DS_TBLKEY_MODEL].Rows;

				// 絞り込み指定かつプロファイルファイル情報がある場合
				if (bFilter == true && m_profileFileInfoCnt > 0)
				{
					// フラグを落す
					bMatch = false;

					// Builds the row key by joining MODEL, MODELSUB and MODELIN with no separator.
					// For example, "A", "1" and "X" give "A1X", the same form GetModelID returns.
					strData = ModelRows[idx][AbComConst.DS_CLM_NAME_MODEL].ToString() + ModelRows[idx][AbComConst.DS_CLM_NAME_MODELSUB].ToString() +
											ModelRows[idx][AbComConst.DS_CLM_NAME_MODELIN].ToString();
					// Linear scan over the keys built by GetModelInfoXml. Each key is model code,
					// then model name, then ink code, so the row matches only if that string
					// equals this row key.
					for (int i = 0; i < m_modelxmlFilePath.Length; i++)
					{
						// CompareTo is a culture-sensitive comparison; 0 means the two strings are
						// equal.
						if(0 == m_modelxmlFilePath[i].CompareTo(strData))
						{
							bMatch = true;
							// One match is enough, so the scan stops at the first equal key.
							break;
						}
					}
				}
				//機種情報ヒット
				if (bMatch == true)
				{	
					//機種情報ヒット
					strModel = ModelRows[idx][AbComConst.DS_CLM_NAME_NAME].ToString();
					//機種名追加情報あり
					if (ModelRows[idx][AbComConst.DS_CLM_NAME_MODELIN_NAME].ToString() != ""
						&& null != ModelRows[idx][AbComConst.DS_CLM_NAME_MODELIN_NAME].ToString())
					{
						//機種名追加情報を付加する
						strModel = strModel + AbComMessage.StrOpenPren
							+ ModelRows[idx][AbComConst.DS_CLM_NAME_MODELIN_NAME].ToString() + AbComMessage.StrClosePren;
					}
				}
			}
			catch (MiwsException msex)
			{
				msex.NtOutwithMode();
			}
			catch (Exception ex)
			{
				// エラールート出力設定
				codeLog.SetParameter(ex.Message);
				codeLog.NtErrOutWithDialog();
			}
			finally
			{
				// ログ記録
				codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
			}
			
			// When MODELIN_NAME is non-empty, it is appended between StrOpenPren and StrClosePren.
			// For example, NAME "N" with MODELIN_NAME "M" gives "N", StrOpenPren, "M",
			// StrClosePren.
			return strModel;
		}

        /// <summary>
        /// 機種IDの取得
        /// </summary>
        /// <param name="idx">取得したい行Index</param>
        /// <returns>機種ID</returns>
        public String GetModelID(Int32 idx)
        {
            // Stays null when idx is out of range or the model table is missing.
            String strModelId = null;                  // 返却文字列

            // ログ出力設定
            MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

            try
            {
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

                DataRowCollection dsPrintersRows = mProfileDataSet.Tables[AbComConst.DS_TBLKEY_MODEL].Rows;
                // Joins the three key columns with no separator, so "A", "1" and "X" become "A1X".
                // GetModelName builds the same key when it filters.
                strModelId = dsPrintersRows[idx][AbComConst.DS_CLM_NAME_MODEL].ToString() +
                            dsPrintersRows[idx][AbComConst.DS_CLM_NAME_MODELSUB].ToString() +
                            dsPrintersRows[idx][AbComConst.DS_CLM_NAME_MODELIN].ToString();
            }
            catch (MiwsException msex)
            {
                msex.NtOutwithMode();
            }
            catch (Exception ex)
            {
                // エラールート出力設定
                codeLog.SetParameter(ex.Message);
                codeLog.NtErrOutWithDialog();
            }
            finally 
            { 
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
            }
            // Returns null after any caught error, so callers must check for null before using the
            // ID.
            return strModelId;
        }
		/// <summary>
		/// ドット抜け名の取得
		/// </summary>
		/// <param name="idx">取得したい行Index</param>
		/// <param name="modelID">機種ID</param>
		/// <returns>ドット抜け名(nullで該当データなし)</returns>
		public String GetInkName(Int32 idx, String modelID)
		{
			// Stays null when the lookup fails.
			String strInkName = null;                  // 返却文字列
			
			// ログ出力設定
			MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

			try
			{
				// ログ記録
				codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

                // Reads from the table named by modelID, not from the model table.
                DataRowCollection dsPrintersRows = mProfileDataSet.Tables[modelID].Rows;
                // Takes the NAME column of row idx in that table.
                strInkName = dsPrintersRows[idx][AbComConst.DS_CLM_NAME_NAME].ToString();
            }
			catch (MiwsException msex)
			{
				msex.NtOutwithMode();
			}
			catch (Exception ex)
			{
				// エラールート出力設定
				codeLog.SetParameter(ex.Message);
				codeLog.NtErrOutWithDialog();
			}
			finally
			{ 
				// ログ記録
				codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
			}
			// Returns null after any caught error.
			return strInkName;
		}

        /// <summary>
        /// ドット抜けIDの取得
        /// </summary>
        /// <param name="idx">取得したい行Index</param>
        /// <param name="modelID">機種ID</param>
        /// <returns>ドット抜けID</returns>
        public String GetInkVariationCode(Int32 idx,String modelID)
        {
            String strInkCode = null;                  // 返却文字列

            // ログ出力設定
            MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

            try
            {
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

                DataRowCollection dsPrintersRows = mProfileDataSet.Tables[modelID].Rows;
                // Same table and index as GetInkName, but reads the INKVARIATIONCD column.
                strInkCode = dsPrintersRows[idx][AbComConst.DS_CLM_NAME_INKVARIATIONCD].ToString();
            }
            catch (MiwsException msex)
            {
                msex.NtOutwithMode();
            }
            catch (Exception ex)
            {
                // エラールート出力設定
                codeLog.SetParameter(ex.Message);
                codeLog.NtErrOutWithDialog();
            }
            finally 
            { 
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
            }
            // Returns null when the table or row lookup fails.
            return strInkCode;
        }
		/// <summary>
		/// エリア名の取得
		/// </summary>
		/// <param name="idx">取得したい行Index</param>
		/// <returns>エリア名(nullで該当データなし)</returns>
		public String GetAreaName(Int32 idx)
		{
			// Stays null when the area row cannot be read.
			String strAreaName = null;                  // 返却文字列
			
			// ログ出力設定
			MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

			try
			{
				// ログ記録
				codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

                DataRowCollection dsPrintersRows = mProfileDataSet.Tables[AbComConst.DS_TBLKEY_AREA].Rows;
                // idx indexes the area table; valid values run from 0 to GetAreaRowCount() minus
                // 1.
                strAreaName = dsPrintersRows[idx][AbComConst.DS_CLM_NAME_NAME].ToString();
                        
			}
			catch (MiwsException msex)
			{
				msex.NtOutwithMode();
			}
			catch (Exception ex)
			{
				// エラールート出力設定
				codeLog.SetParameter(ex.Message);
				codeLog.NtErrOutWithDialog();
			}
			finally
			{ 
				// ログ記録
				codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
			}
			
			// Returns null after any caught error.
			return strAreaName;
        }
		/// <summary>
		/// エリアCDの取得
		/// </summary>
		/// <param name="idx">取得したい行Index</param>
		/// <returns>エリアCD</returns>
		public String GetAreaCD(Int32 idx)
		{
			String strAreaCD = null;                  // 返却文字列
			
			// ログ出力設定
			MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

			try
			{
				// ログ記録
				codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

				DataRowCollection dsPrintersRows = mProfileDataSet.Tables[AbComConst.DS_TBLKEY_AREA].Rows;
				// Same row as GetAreaName for a given idx, but reads the AREACD column.
				strAreaCD = dsPrintersRows[idx][AbComConst.DS_CLM_NAME_AREACD].ToString();
                        
			}
			catch (MiwsException msex)
			{
				msex.NtOutwithMode();
			}
			catch (Exception ex)
			{
				// エラールート出力設定
				codeLog.SetParameter(ex.Message);
				codeLog.NtErrOutWithDialog();
			}
			finally
			{ 
				// ログ記録
				codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
			}
			
			// Returns null when the lookup fails.
			return strAreaCD;
		}


        /// <summary>
        /// プロファイル情報格納ファイルパス取得
        /// </summary>
        /// <returns>false:プロファイル情報格納ファイルパスの取得失敗</returns>
        private bool GetXmlPath()
        {
            bool isSyncGet = false;
            String errMsg = null;
            String strXmlPath = null;
            // The buffer, sized to REG_MAX_KEY_SIZE, receives the install folder string from the
            // native registry read.
            StringBuilder sbInstallDir = new StringBuilder(AbComConst.REG_MAX_KEY_SIZE);

            // ログ出力設定
            MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

            try
            {
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

                // インストールフォルダをレジストリから取得
                if (NtComDllCtrl.GetSzEntry(AbComConst.REG_LOCAL_MACHINE, InitData.Instance.RegRLP, AbComConst.REG_KEY_INSTALLDIR, sbInstallDir) != AbComConst.NT_SUCCESS)
                {
                    // エラールート出力設定
                    errMsg = AbComMessage.Err_OpenRegistryMiss + AbComConst.REG_KEY_INSTALLDIR + AbComMessage.StrClosePren;
                    // A failed registry read is the only case here that throws on purpose, and it
                    // makes this method return false.
                    codeLog.SetParameter(MiwsException.OUT_MODE_ERROUT, errMsg);

                    // エラーの場合
                    throw codeLog;
                }

                // The profile folder is the install folder, then the platform separator, then
                // PRINTER_FOLDER.
                strXmlPath = sbInstallDir.ToString() + Path.DirectorySeparatorChar + AbComConst.PRINTER_FOLDER;
                // If the folder is absent, there are no profile files, and filtering in
                // GetModelName is turned off.
                if (Directory.Exists(strXmlPath))
                {
                    //プロファイルファイル情報取得 
                    string[] strFiles = Directory.GetFiles(strXmlPath, AbComConst.XML_FILE_TYPE);
                    // When the folder exists but holds no matching files, the array and count keep
                    // whatever values they had before.
                    if (strFiles.Length != 0)
                    {
                        // One key slot per file, in the order GetFiles returns; GetModelInfoXml
                        // fills each slot by index.
                        m_modelxmlFilePath = new string[strFiles.Length];
                        m_profileFileInfoCnt = strFiles.Length;                  

                        // 機種間、機種名情報の取出し
                        for (int iFileLoop = 0; iFileLoop < strFiles.Length; iFileLoop++)
                        {
                            // The first file that fails to parse sets the count to 0 and stops the
                            // loop. That turns off filtering and makes GetRegistPrinterCount
                            // return 0. Slots after that file stay null, and this method still
                            // returns true.
                            if (false == GetModelInfoXml(iFileLoop, strFiles[iFileLoop]))
                            {
                                m_profileFileInfoCnt = 0;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // プロファイルファイル格納フォルダが無い場合は情報なし
                    m_profileFileInfoCnt = 0;
                }

                // Reached on every path except the registry failure or an unexpected exception.
                isSyncGet = true;

            }
            catch (MiwsException msex)
            {
                msex.NtOutwithMode();
            }
            catch (Exception ex)
            {
                // エラールート出力設定
                codeLog.SetParameter(ex.Message);
                codeLog.NtErrOutWithDialog();
            }
            finally 
            { 
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
            }
            return isSyncGet;
        }


        /// <summary>
        /// プロファイル情報格納XMLファイル検索
        /// </summary>
        /// <returns>false:プロファイル情報格納XMLファイルの検索失敗 エラー出力するかはメソッド元依存</returns>
        private bool GetModelInfoXml(int iModelLoop, string strFile)
        {
            bool isSyncGet = false;
            String errMsg = null;
            String strLine;
            // FUNNEL separates the key from the value on each recognised line.
            string[] strSepTab = { AbComConst.FUNNEL };
            // Kept outside the try block so that finally can close the reader.
            StreamReader sr = null;

            // ログ出力設定
            MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

            try
            {
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

                // 初期化処理
                m_modelxmlFilePath[iModelLoop] = null;
                // Opens the file named by strFile; a missing file throws here and leaves sr null.
                sr = new StreamReader(strFile);
                // Each of the three values stays null until a line with its prefix is found.
                string strModelCD = null;
                string strInkCD = null;
                string  strModelNM = null;
                //ファイル内検索
                while ((strLine = sr.ReadLine()) != null)
                { 
                    // ２行目～文末まで、空文字ではない場合
                    if (!strLine.StartsWith(AbComConst.START_USER_SEP) && !strLine.Equals(AbComConst.StrSet.STR_EMPTY))
                    {
                        //文字列変換
                        if (strLine.StartsWith(AbComConst.MODEL_CD))
                        {
                            //機種CD情報
                            string[] sArry = strLine.Split(strSepTab, 2, StringSplitOptions.RemoveEmptyEntries);
                            // The split uses a limit of two, so it cuts only at the first FUNNEL
                            // and any later separators stay in the value. A later line with the
                            // same prefix overwrites the earlier value.
                            strModelCD = sArry[1];   
                        }
                        else if (strLine.StartsWith(AbComConst.INK_CD))
                        {
                            //ドット抜けCD情報
                            string[] sArry = strLine.Split(strSepTab, 2, StringSplitOptions.RemoveEmptyEntries);
                            // Ink code, the last part of the stored key.
                            strInkCD = sArry[1];
                        }
                        else if (strLine.StartsWith(AbComConst.MODEL_NAME))
                        {
                            //機種名情報
                            string[] sArry = strLine.Split(strSepTab, 2, StringSplitOptions.RemoveEmptyEntries);
                            // Model name, the middle part of the stored key.
                            strModelNM = sArry[1];
                        }
                    }

                }

                // All three values must be present. If any is missing, the slot stays null and the
                // method returns false after reporting.
                if (strModelCD == null || strInkCD == null || strModelNM == null)
                { 
                    //情報不整合
                    // エラールート出力設定
                    errMsg = AbComMessage.Err_PrinterInfoCheckCheck + strFile + AbComMessage.StrClosePren;
                    codeLog.SetParameter(MiwsException.OUT_MODE_ERROUT, errMsg);

                    // エラーの場合
                    throw codeLog;
                }

                // The key order is model code, model name, ink code. For example, "A", "1" and "X"
                // give "A1X", which GetModelName compares with row keys built by GetModelID's
                // rule.
                m_modelxmlFilePath[iModelLoop] = strModelCD + strModelNM + strInkCD;
                isSyncGet = true;

            }
            catch (MiwsException msex)
            {
                msex.NtOutwithMode();
            }
            catch (Exception ex)
            {
                // エラールート出力設定
                codeLog.SetParameter(ex.Message);
                codeLog.NtErrOutWithDialog();
            }
            finally 
            { 
                // sr is null when the StreamReader constructor threw, so there is nothing to
                // close.
                if (sr != null)
                {
                    sr.Close();
                }

                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
            }
            // Returns false on both error paths; GetXmlPath decides how to react.
            return isSyncGet;
        }

        /// <summary>
        /// カラーセット名取得
        /// </summary>
        /// <returns>カラーセット名(nullで該当データなし)</returns>
		public String GetColorSetName(String colorsetCD)
		{
			// Stays null when no row matches or the lookup fails.
			String strColorSetName = null;                  // 返却文字列

            DataRow colorSetRow = null;

            // ログ出力設定
            MiwsException codeLog = new MiwsException(strClassName + AbComConst.object_common.METHOD_SEP + MethodBase.GetCurrentMethod().Name);

            try
            {
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_ENTER);

                // Convert.ToInt32 parses colorsetCD. A non-numeric string throws FormatException,
                // which the general catch handles, and null converts to 0. Rows.Find looks up the
                // row by the table's primary key, so that table must have one.
                colorSetRow = mProfileDataSet.Tables[AbComConst.DS_TBLKEY_COLORSET].Rows.Find(Convert.ToInt32(colorsetCD));
                // Find returns null when no row has that key; the name then stays null and no
                // error is reported.
                if (colorSetRow != null)
                {
                    strColorSetName = colorSetRow[AbComConst.DS_CLM_NAME_NAME].ToString();
                }
            }
            catch (MiwsException msex)
            {
                msex.NtOutwithMode();
            }
            catch (Exception ex)
            {
                // エラールート出力設定
                codeLog.SetParameter(ex.Message);
                codeLog.NtErrOutWithDialog();
            }
            finally
            {
                // ログ記録
                codeLog.NtLogOut(1, AbComMessage.NT_OUTLOG_EXIT);
            }

            // Returns null for both a missing row and a caught error, so callers cannot tell the
            // two apart.
            return strColorSetName;
		}
    }
}
