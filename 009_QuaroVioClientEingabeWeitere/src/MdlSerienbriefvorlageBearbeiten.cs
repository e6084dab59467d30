/*
 * A Prism module loaded on request. It registers the shared record memo menu and view under their
 * class names together with its own view model, then binds the main window to that view model.
 */
using System;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.ViewModels;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

namespace QuaroVio.Client.EingabeWeitere
{
	[Module(OnDemand = true)]
	public class MdlSerienbriefvorlageBearbeiten : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

				// MdlTextbaustein registers the same menu and view names, and whichever module
				// initializes later replaces those registrations with identical ones.
				_uc.RegisterType<object, Menues.MnDatensatzMemoBearbeiten>(nameof(Menues.MnDatensatzMemoBearbeiten));
				_uc.RegisterType<object, Ansichten.FrmDatensatzMemoBearbeiten>(nameof(Ansichten.FrmDatensatzMemoBearbeiten));
				_uc.RegisterType<object, VmSerienbriefVorlageBearbeiten>(nameof(VmSerienbriefVorlageBearbeiten));
				System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<VmSerienbriefVorlageBearbeiten>();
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
