/*
 * A Prism module that is loaded only when requested. On initialization it registers a menu type, a
 * view type and a view model type in the Unity container as object, each under its own class name.
 * It then makes a view model instance the main window's data context.
 */
using System;

using Prism.Ioc;
using Prism.Modularity;

using Unity;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using QuaroVio.Client.EingabeWeitere.Ansichten;
using QuaroVio.Client.EingabeWeitere.Menues;
using QuaroVio.Client.EingabeWeitere.ViewModels;

namespace QuaroVio.Client.EingabeWeitere
{
	[Module(OnDemand = true)]
	public class MdlEigeneMaskeBearbeiten : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				IUnityContainer _uc = containerProvider.Resolve<IUnityContainer>();

				_uc.RegisterType<object, MnEigeneMaskeBearbeiten>(nameof(MnEigeneMaskeBearbeiten));
				_uc.RegisterType<object, FrmEigeneMaskeBearbeiten>(nameof(FrmEigeneMaskeBearbeiten));
				_uc.RegisterType<object, VmEigeneMaskeBearbeiten>(nameof(VmEigeneMaskeBearbeiten));
				// Resolving by concrete type does not use the named object registration above, so
				// Unity builds this instance separately from any instance resolved by name.
				System.Windows.Application.Current.MainWindow.DataContext = _uc.Resolve<ViewModels.VmEigeneMaskeBearbeiten>();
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
