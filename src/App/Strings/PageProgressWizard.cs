namespace App.Strings
{
    using TelriVik.Profile;
    using TelriVikApp;
    using TelriVikCom.Localize;
    using TelriVikCom.EllerenExcept;
    using System;
    using System.Windows.Forms;

    internal class PageProgressWizard : WizardControlBase
    {
        private string logPrefix;

        public PageProgressWizard()
        {
            this.logPrefix = StringTable.GetStringAt4724Length34();
            base.__n3fa3454d96333fde8d620741 = 9;
            base.__nc5383d74e734367e19be43f8 = 6;
            base.__n616640bdbdbc96da3e7e3c80 = true;
            base.__n3d3349087c730588af439d31 = false;
            base.__n533d2978eadb09ee0026ac71 = false;
            base.__n401df8852b47f7aaf76f2d73 = false;
            base.__ndbc95e79fb9bd86347b16794 = true;
            base.__n3804750dd9dabb8f909b2f7a = PropLocalize.propLiteral.getString(StringTable.GetStringAt5932Length14());
            base.__nbb0cd9a692cca395308cff9a = PropLocalize.propLiteral.getString(StringTable.GetStringAt6456Length14());
            base.__nbd8140fadb68551617b361fe = PropLocalize.propLiteral.getString(StringTable.GetStringAt5194Length18());
            base.__nbfe45deaec55893893ba27fa = false;
        }

        protected override bool __n354f1a6f3a95332079c1475b()
        {
            bool flag = false;
            EllerenException exception = new EllerenException(this.logPrefix + StringTable.GetStringAt3572Length34());
            try
            {
                exception.NtLogOut(1, StringTable.GetStringAt3642Length18());
                base.__n63c094373a4b57e1d7c51a7a = new WzdPanelPageProgress();
                flag = true;
            }
            catch (EllerenException exception2)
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
                exception.NtLogOut(1, StringTable.GetStringAt3490Length16());
            }
            return flag;
        }

        public override bool postProcessing()
        {
            bool flag = false;
            EllerenException exception = new EllerenException(this.logPrefix + StringTable.GetPostProcessingName());
            try
            {
                exception.NtLogOut(1, StringTable.GetStringAt3642Length18());
                base.propNextPanelPageNo = 9;
                flag = true;
            }
            catch (EllerenException exception2)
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
                exception.NtLogOut(1, StringTable.GetStringAt3490Length16());
            }
            return flag;
        }
    }
}
