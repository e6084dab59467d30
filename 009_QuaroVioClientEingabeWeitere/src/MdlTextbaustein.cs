/*
 * This on-demand Prism module pairs the shared record memo menu and view with its own view model
 * through named object registrations in Unity. That view model becomes the main window's data
 * context.
 */
using System;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.Ansichten;
using QuaroVio.Client.EingabeWeitere.ViewModels;
using QuaroVio.Client.EingabeWeitere.Menues;

namespace QuaroVio.Client.EingabeWeitere
{
    [Module(OnDemand = true)]
    public class MdlTextbaustein : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            try
            {
                IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

                // MdlSerienbriefvorlageBearbeiten registers these same names. The view model that
                // ends up as data context decides which behavior the shared view shows.
                _uc.RegisterType<object, MnDatensatzMemoBearbeiten>(nameof(MnDatensatzMemoBearbeiten));
                _uc.RegisterType<object, FrmDatensatzMemoBearbeiten>(nameof(FrmDatensatzMemoBearbeiten));
                _uc.RegisterType<object, VmTextbaustein>(nameof(VmTextbaustein));
                System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<VmTextbaustein>();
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
    }
}
