/*
 * Runs the profile application's pre-initialization. It logs the start, sets the shared
 * ActionInfoProfile download info to the error status, checks that the profile database exists,
 * and loads its condition data into that singleton. The result is true only when the database
 * exists and the condition data load reports success. A missing database ends in a warning dialog,
 * and any other exception ends in an error dialog; in every case the finish message is still
 * logged. setModuleName takes ModuleName from the first module's file name, up to its first dot.
 */
using System;
using TelriVikCom.MiwsExcept;
using TelriVikCom.Initialize;
using TelriVikCom.ProfileMDB;
using TelriVikCom.Localize;
using TelriVikCom;

namespace TelriVik.Profile
{
    public class AppInitializeProfile : AbAppInitialize
    {
        /// <summary>コンストラクタ</summary>
        public AppInitializeProfile()
        {
        }

        /// <summary>
        /// PreInitializeの独自処理を実行する。
        /// </summary>
        /// <returns>完了状態</returns>
        protected override bool RunInitialization()
        {
            // A single exception object is used to log the start and finish messages and to carry
            // the missing-database warning, so it is created before the try.
            MiwsException miwsEx = new MiwsException(ResStrCommon.DW_TITLE_ANNOUNCE);

            bool result = false;

            try
            {
                miwsEx.NtLogOut(1, ResStrPropCommon.DW_EX_INITIAL);
                // Download info is set to the error status before any check, and nothing in this
                // method changes it afterward, even on success.
                ActionInfoProfile.Instance.InitDownloadInfo(ActionInfoProfile.DW_DATA_STATUS_ERROR);

                ProfilemdbCtrl mdbCtrl = new ProfilemdbCtrl();
                if (mdbCtrl.IsMDBExist())
                {
                    ProfileConditionData conData = new ProfileConditionData();
                    // If the load returns false, result stays false and no dialog or exception
                    // follows.
                    if (conData.GetProfileConditionData() == true)
                    {
                        ActionInfoProfile.Instance.pdbConData = conData;
                        result = true;
                    }
                }
                else
                {
                    miwsEx.SetParameter(MiwsException.OUT_MODE_WARNDIALG, PropLocalize.propMessage.getString(ResStrPropCommon.DW_NOTFOUND_MDB));
                    // This is thrown inside the try, so the MiwsException handler below catches it
                    // and shows it in the warning-dialog mode set just above.
                    throw miwsEx;
                }
            }
            catch (MiwsException es)
            {
                es.NtOutwithMode();
            }
            catch (Exception ex2)
            {
                // The message of any other exception is attached to the same object and shown as
                // an error dialog, and result stays false.
                miwsEx.SetParameter(ex2.Message);
                miwsEx.NtErrOutWithDialog();
            }
            finally
            {
                // This runs after success and after each handled failure.
                miwsEx.NtLogOut(1, ResStrCommon.DW_EX_INITIAL_FINISH);
            }
            return result;
        }
        
        /// <summary>モジュール名を設定する。</summary>
        public override void setModuleName()
        {
            System.Reflection.Assembly asm;
            System.Reflection.Module[] module;
            string temp;
            string modulename;
            char[] splitStr = { '.' };
            
            asm = System.Reflection.Assembly.GetExecutingAssembly();
            module = asm.GetModules();
            temp = module[0].Name;
            
            // For example, the module name "Profile.dll" splits at '.' and gives "Profile"; a name
            // with several dots keeps only the part before the first dot.
            modulename = temp.Split(splitStr)[0];
            ModuleName = modulename;
        }
    }
}
