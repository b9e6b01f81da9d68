namespace TelriVik.Profile.miws
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Xml.Serialization;

    /// <summary>
    /// デバイスプロフィール関連のパラメータ取得 クラス getDeviceProfileCompletedイベント用引数クラス
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class getDeviceProfileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal getDeviceProfileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// ドキュメント
        /// </summary>
        /// <remarks/>
        public string[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }

        /// <summary>
        /// 機種別サブコード情報
        /// </summary>
        /// <remarks/>
        public string[] machineSubCD
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }

        /// <summary>
        /// 機種別内部コード情報
        /// </summary>
        /// <remarks/>
        public string[] machineInnerCD
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }

        /// <summary>
        /// インクバリエーション情報
        /// </summary>
        /// <remarks/>
        public string[] inkVariationCD
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[3]));
            }
        }

        /// <summary>
        /// カラーセット情報
        /// </summary>
        /// <remarks/>
        public string[] colorSetCD
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[4]));
            }
        }

        /// <summary>
        /// 出力設定情報
        /// </summary>
        /// <remarks/>
        public string[] outputSettingCD
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[5]));
            }
        }

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        /// <remarks/>
        public string[] fileSize
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[6]));
            }
        }

        /// <summary>
        /// インフォメーションページURL
        /// </summary>
        /// <remarks/>
        public string[] infoUrl
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[7]));
            }
        }

        /// <summary>
        /// 公開日
        /// </summary>
        /// <remarks/>
        public string[] openDate
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[8]));
            }
        }

        /// <summary>
        /// プロファイルバージョン
        /// </summary>
        /// <remarks/>
        public string[] profileVersion
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[9]));
            }
        }

        /// <summary>
        /// 印刷メディアコード
        /// </summary>
        /// <remarks/>
        public string[] mediaCD
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[10]));
            }
        }

        /// <summary>
        /// Version Limitα： Farmバージョン下限値
        /// </summary>
        /// <remarks/>
        public string[] reqVersionFarm
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[11]));
            }
        }

        /// <summary>
        /// Version Limitα： Farmバージョン上限値
        /// </summary>
        /// <remarks/>
        public string[] maxVeresionFarm
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[12]));
            }
        }

        /// <summary>
        /// Version Limitα： Rip Limiterバージョン下限値
        /// </summary>
        /// <remarks/>
        public string[] reqVersionRL
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[13]));
            }
        }

        /// <summary>
        /// Version Limitα： Rip Limiterバージョン上限値
        /// </summary>
        /// <remarks/>
        public string[] maxVersionRL
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[14]));
            }
        }

        /// <summary>
        /// 印刷メディア名
        /// </summary>
        /// <remarks/>
        public string[] mediaName
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[15]));
            }
        }

        /// <summary>
        /// 印刷メディア材質名
        /// </summary>
        /// <remarks/>
        public string[] mediaMaterialName
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[16]));
            }
        }

        /// <summary>
        /// 印刷メディアメーカー名
        /// </summary>
        /// <remarks/>
        public string[] mediaMakerName
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[17]));
            }
        }

        /// <summary>
        /// エラーレスポンス情報のエラーID
        /// </summary>
        /// <remarks/>
        public string errorID
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[18]));
            }
        }

        /// <summary>
        /// エラーレスポンス情報のエラー内容
        /// </summary>
        /// <remarks/>
        public string errorMsg
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[19]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class getSoftwareCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal getSoftwareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public string[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }

        /// <remarks/>
        public string[] requireVersion
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }

        /// <remarks/>
        public string[] updataUrl
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }

        /// <remarks/>
        public string[] versionTitle
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[3]));
            }
        }

        /// <remarks/>
        public string[] infoUrl
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[4]));
            }
        }

        /// <remarks/>
        public string[] updataSize
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[5]));
            }
        }

        /// <remarks/>
        public string errorID
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }

        /// <remarks/>
        public string errorMsg
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
    }
}
