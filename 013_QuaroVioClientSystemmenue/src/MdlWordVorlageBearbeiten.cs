/*
 * Prism module, loaded only on demand, that sets up the mask for editing a Word template.
 * OnInitialized registers its menu, view and view model in the Unity container under their class
 * names. It then sets a VmWordVorlageBearbeiten as the main window's DataContext, and errors are
 * reported and swallowed.
 */
using System;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Systemmenue.Ansichten;
using QuaroVio.Client.Systemmenue.Menues;
using QuaroVio.Client.Systemmenue.ViewModels;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

namespace QuaroVio.Client.Systemmenue
{
    [Module(OnDemand = true)]
    public class MdlWordVorlageBearbeiten : IModule
    {

        #region Methoden

        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer unityContainer = containerProvider.Resolve<IUnityContainer>();
                // VmArztbriefvorlage passes these same names when it opens this module to edit a
                // document.
                unityContainer.RegisterType<object, MnWordVorlageBearbeiten>(nameof(MnWordVorlageBearbeiten));
                unityContainer.RegisterType<object, FrmWordVorlageBearbeiten>(nameof(FrmWordVorlageBearbeiten));
                unityContainer.RegisterType<object, VmWordVorlageBearbeiten>(nameof(VmWordVorlageBearbeiten));
                System.Windows.Application.Current.MainWindow.DataContext = unityContainer.Resolve<VmWordVorlageBearbeiten>();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        #endregion Methoden

    } // End of Class MdlWordVorlageBearbeiten
} // End of Namespace
