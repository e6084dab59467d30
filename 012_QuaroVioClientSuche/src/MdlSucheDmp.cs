/*
 * Loaded only on demand, this module maps the general patient-search menu, the patient-search form
 * and the DMP view model into the shared Unity container by name. It then sets a new
 * VmPatientSucheDMP as the main window's DataContext, and errors are reported instead of thrown.
 */
using System;
using QuaroVio.Client.Suche.Ansichten;
using QuaroVio.Client.Suche.Menues;
using QuaroVio.Client.Suche.ViewModels;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using Prism.Ioc;
using Prism.Modularity;
using System.Windows;
using Unity;
using Unity.Injection;
using Unity.Resolution;

namespace QuaroVio.Client.Suche
{
	/// ****************************************************************************************
	/// <summary>
	/// Modul für die Unity Registrierung der DMP-Suche
	/// </summary>
	/// <remarks>
	/// Erstellt am             17.12.2014<br></br>
	/// Zuletzt bearbeitet am   17.12.2014 
	/// </remarks>
	/// ****************************************************************************************
	[Module(OnDemand = true)]
	public class MdlSucheDmp : IModule
	{
		public void OnInitialized(IContainerProvider containerProvider)
		{
			try
			{
				var container = containerProvider.Resolve<IUnityContainer>();
				container.RegisterType<object, MnPatientSuche>("MnPatientSuche");
				// FrmPatientSuche is registered under the name FrmDruckListePatient, which
				// MdlDruckListePatient maps to FrmDruckListePatient. A lookup by that name returns
				// the type from whichever module registered it last.
				container.RegisterType<object, FrmPatientSuche>("FrmDruckListePatient");
				container.RegisterType<object, VmPatientSucheDMP>("VmPatientSucheDMP");

				// The view model is resolved by concrete type, independent of the named
				// registrations.
				Application.Current.MainWindow.DataContext = container.Resolve<VmPatientSucheDMP>();
			}
			catch (Exception ex)
			{
				// The exception is reported twice and not rethrown.
				BenachrichtigungFehler.meldung(ex);
				Fehlermeldungen.meldungNormal(ex);
			}
		}

		public void RegisterTypes(IContainerRegistry containerRegistry)
		{

		}

	}
}
