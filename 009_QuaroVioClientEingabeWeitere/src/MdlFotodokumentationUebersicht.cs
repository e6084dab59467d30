/*
 * When requested, this Prism module registers a menu, a view and a view model as object under
 * their class names. It then sets the main window's data context to a resolved view model.
 */
using System;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.Ansichten;
using QuaroVio.Client.EingabeWeitere.Menues;
using QuaroVio.Client.EingabeWeitere.ViewModels;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

namespace QuaroVio.Client.EingabeWeitere
{
	[Module(OnDemand = true)]
	public class MdlFotodokumentationUebersicht : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

				// Registering object under a name is the form Prism navigation uses to create a
				// view or menu from its name string.
				_uc.RegisterType<object, MnFotodokumentationUebersicht>(nameof(MnFotodokumentationUebersicht));
				_uc.RegisterType<object, FrmFotodokumentationUebersicht>(nameof(FrmFotodokumentationUebersicht));
				_uc.RegisterType<object, VmFotodokumentationUebersicht>(nameof(VmFotodokumentationUebersicht));
				System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<ViewModels.VmFotodokumentationUebersicht>();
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
