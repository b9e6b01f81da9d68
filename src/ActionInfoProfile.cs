/*
 * Holds, in one lazily created shared instance, the state of a profile search and download flow:
 * the ink condition tree nodes that have been added, the area and date filter settings, the
 * downloadable files with an overall status, and which of those files are selected. Callers add
 * nodes and set the condition data, then read search codes per node through GetSearchInputData.
 * Download rows are added as DownloadFileData, returned as nine-column string arrays by
 * GetDownloadInfo and selected by position. GetSelectDownloadInfo then maps a selection back to
 * its file's URL and size.
 */
namespace TelriVik.Profile
{
    using App.Strings;
    using TelriVikCom.ActionInfo;
    using TelriVikCom.MiwsExcept;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class ActionInfoProfile : AbActionInfo
    {
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read, after which
        /// every caller shares one object.
        /// </summary>
        private static ActionInfoProfile instance = null;
        private string logPrefix;
        private ProfileConditionData conditionData;
        /// <summary>
        /// Filled in order by AddSelectInkCondition; GetSelectInkCondition and GetSearchInputData
        /// index straight into this list.
        /// </summary>
        private List<EllerenTreeNode> selectedNodes;
        private bool areaConditionEnabled;
        private int selectedAreaCondition;
        private bool dateConditionEnabled;
        private string selectedDateCondition;
        private int downloadStatus;
        private List<DownloadFileData> downloadFiles;
        /// <summary>
        /// Holds positions in downloadFiles, not copies of files, so entries stay meaningful only
        /// while downloadFiles keeps its order; InitDownloadInfo clears both lists together for
        /// that reason.
        /// </summary>
        private List<int> selectedDownloadIndexes;
        private int actionMode;
        private int completeCount;

        public static int DW_DATA_STATUS_NONE = 0;
        public static int DW_DATA_STATUS_EXIST = 1;
        public static int DW_DATA_STATUS_ERROR = 2;
        public static int DW_DATA_STATUS_NOAUTH = 3;
        public static int DW_DATA_STATUS_NOGET = 4;
        public static int DW_DATA_STATUS_GETOK = 5;
        public static int DW_DATA_STATUS_MAINTENANCE = 6;
        public static int DW_DATA_STATUS_CANCEL = 7;
        public static int ACTION_MODE_NW_GET = 0;
        public static int ACTION_MODE_CREATE_FILE = 1;
        public static int ACTION_MODE_PROXY_GET = 2;
        public static int ACTION_MODE_OPTION = 3;
        /// <summary>
        /// Matches the length of each array from GetDownloadInfo: eight file fields plus the row's
        /// own index.
        /// </summary>
        public static int DATA_COLUMN_COUNT = 9;

        /// <summary>
        /// Private, so instances come only from Instance; both lists start empty and both filters
        /// start disabled, while conditionData stays null until pdbConData is set.
        /// </summary>
        private ActionInfoProfile()
        {
            this.logPrefix = StringTable.GetActionInfoProfileClassName();
            this.selectedNodes = new List<EllerenTreeNode>();
            this.areaConditionEnabled = false;
            this.selectedAreaCondition = 0;
            this.dateConditionEnabled = false;
            this.selectedDateCondition = null;
            this.downloadFiles = new List<DownloadFileData>();
            this.selectedDownloadIndexes = new List<int>();
        }

        public static ActionInfoProfile Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ActionInfoProfile();
                }
                return instance;
            }
        }

        /// <summary>
        /// Starts a download pass afresh by dropping every file and every selection and recording
        /// the given status, for example DW_DATA_STATUS_NONE.
        /// </summary>
        public void InitDownloadInfo(int status)
        {
            this.downloadFiles.Clear();
            this.selectedDownloadIndexes.Clear();
            this.downloadStatus = status;
        }

        public void AddSelectInkCondition(EllerenTreeNode node)
        {
            this.selectedNodes.Add(node);
        }

        public void ClearSelectInkCondition()
        {
            this.selectedNodes.Clear();
        }

        public int GetSelectInkConditionCount()
        {
            return this.selectedNodes.Count;
        }

        public EllerenTreeNode GetSelectInkCondition(int idx)
        {
            return this.selectedNodes[idx];
        }

        public void AddDownloadData(DownloadFileData data)
        {
            this.downloadFiles.Add(data);
        }

        /// <summary>
        /// Unlike InitDownloadInfo, this leaves the selected indexes and the status as they are.
        /// </summary>
        public void ClearDownloadData()
        {
            this.downloadFiles.Clear();
        }

        public int GetDownloadDataCount()
        {
            return this.downloadFiles.Count;
        }

        public string[] GetDownloadInfo(int idx, ref bool isInstalled)
        {
            return this.GetDownloadInfoCore(idx, ref isInstalled);
        }

        /// <summary>
        /// An idx outside downloadFiles throws ArgumentOutOfRangeException; the last element is idx
        /// as text, so a shown row can be mapped back to its file.
        /// </summary>
        private string[] GetDownloadInfoCore(int idx, ref bool isInstalled)
        {
            DownloadFileData data = this.downloadFiles[idx];
            isInstalled = data.prpInstalled;
            return new string[] { data.prpModelName, data.prpInksetName, data.prpOutputSettingName, data.prpMediaName,
                                  data.prpMediaMaterialName, data.prpMediaMakerName, data.prpOpenDate, data.prpFileSize, idx.ToString() };
        }

        /// <summary>
        /// No range or duplicate check: the same index added twice is selected twice, and the value
        /// is only used against downloadFiles when GetSelectDownloadInfo reads it.
        /// </summary>
        public void SetSelectDownloadInfo(int index)
        {
            this.selectedDownloadIndexes.Add(index);
        }

        public void DeleteSelectDownloadInfo()
        {
            this.selectedDownloadIndexes.Clear();
        }

        public int DownloadInforStatus
        {
            get
            {
                return this.downloadStatus;
            }
            set
            {
                this.downloadStatus = value;
            }
        }

        public int ActionMode
        {
            get
            {
                return this.actionMode;
            }
            set
            {
                this.actionMode = value;
            }
        }

        public ProfileConditionData pdbConData
        {
            set
            {
                this.conditionData = value;
            }
            get
            {
                return this.conditionData;
            }
        }

        public bool useAreaCondition
        {
            get
            {
                return this.areaConditionEnabled;
            }
            set
            {
                this.areaConditionEnabled = value;
            }
        }

        public int SelectAreaCondition
        {
            get
            {
                return this.selectedAreaCondition;
            }
            set
            {
                this.selectedAreaCondition = value;
            }
        }

        public bool useDateCondition
        {
            get
            {
                return this.dateConditionEnabled;
            }
            set
            {
                this.dateConditionEnabled = value;
            }
        }

        public string SelectDateCondition
        {
            get
            {
                return this.selectedDateCondition;
            }
            set
            {
                this.selectedDateCondition = value;
            }
        }

        public int CompleteCount
        {
            get
            {
                return this.completeCount;
            }
            set
            {
                this.completeCount = value;
            }
        }

        /// <summary>
        /// Splits the node's parent key by position: a key "ABCDEFGH" gives machineCD "ABCD",
        /// machineSubCD "EF" and machineInnerCD "GH". A key shorter than eight characters makes
        /// Substring throw, the node must have a parent for the model name, and conditionData must
        /// already be set through pdbConData.
        /// </summary>
        public void GetSearchInputData(int idx, ref string machineCD, ref string machineSubCD, ref string machineInnerCD, ref string inkVariationCD, ref string modelName, ref string inkVariationName)
        {
            machineCD = this.selectedNodes[idx].prpParentKey.Substring(0, 4);
            machineSubCD = this.selectedNodes[idx].prpParentKey.Substring(4, 2);
            machineInnerCD = this.selectedNodes[idx].prpParentKey.Substring(6, 2);
            inkVariationCD = this.conditionData.GetInkVariationCode(this.selectedNodes[idx].prptblRowIdx, this.selectedNodes[idx].prpParentKey);
            modelName = this.selectedNodes[idx].Parent.Text;
            inkVariationName = this.selectedNodes[idx].Text;
        }

        public string GetColorSetName(string colorsetCD)
        {
            return this.conditionData.GetColorSetName(colorsetCD);
        }

        public int SelectDownloadInfoRowCount
        {
            get
            {
                return this.selectedDownloadIndexes.Count;
            }
        }

        /// <summary>
        /// Two-step lookup: idx picks an entry of selectedDownloadIndexes, and that entry's value
        /// picks the file. An idx at or past the selection count returns null with size 0; a
        /// negative idx or a stale file position throws inside the try, is reported by the generic
        /// catch, and null is returned.
        /// </summary>
        public string GetSelectDownloadInfo(int idx, out long dataSize)
        {
            string str = null;
            dataSize = 0L;
            // Built before the try so the finally block can log leaving even when the body throws.
            MiwsException exception = new MiwsException(this.logPrefix + StringTable.GetGetSelectDownloadInfoName());
            try
            {
                exception.NtLogOut(1, StringTable.GetEnterText());
                if (idx < this.SelectDownloadInfoRowCount)
                {
                    str = this.downloadFiles[this.selectedDownloadIndexes[idx]].prpInfoUrl;
                    // The URL is assigned first, so if the file size cannot be converted to a
                    // long, the method still returns the URL, with dataSize left at 0.
                    dataSize = Convert.ToInt64(this.downloadFiles[this.selectedDownloadIndexes[idx]].prpFileSize);
                }
                else
                {
                    str = null;
                    dataSize = 0L;
                }
            }
            catch (MiwsException exception2)
            {
                exception2.NtOutwithMode();
            }
            catch (Exception exception3)
            {
                exception.SetParameter(exception3.Message);
                exception.NtErrOutWithDialog();
            }
            finally
            {
                exception.NtLogOut(1, StringTable.GetLeaveText());
            }
            return str;
        }
    }
}
