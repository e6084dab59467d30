/*
 * A ribbon group whose content comes entirely through dependency properties: a heading text, two
 * visibility switches and thirteen RelayCommand properties for patient-related outputs. The class
 * has no logic of its own; the owner binds or assigns the commands and values, and each wrapper
 * only calls SetValue or GetValue, because bindings bypass the wrapper. Several field names differ
 * from the names they are registered under, and bindings must use the registered names.
 */
using System.Windows;
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class MenueAusgabenPatientenbezogen : RibbonGroup
    {
        #region Konstanten -----------------------------------------------------------------------

        /// <summary>
        /// Each constant holds the registered name of one property below; for example,
        /// BEZEICHNUNGKOMMANDOAUSDRUCKFUSSBOGEN holds KommandoAudruckFussbogen, the exact spelling
        /// of that registration. The constants cover 11 of the 16 properties.
        /// </summary>
        private const string BEZEICHNUNGUEBERSCHRIFT = "BezeichnungUeberschrift";
        private const string BEZEICHNUNGSICHTBARKEITDIABETESPASS = "SichtbarkeitDiabetespass";
        private const string BEZEICHNUNGKOMMANDOARZTBRIEF = "KommandoArztbrief";
        private const string BEZEICHNUNGKOMMANDOZUSAMMENFASSUNG = "KommandoZusammenfassung";
        private const string BEZEICHNUNGKOMMANDOPATIENTENGRAFIK = "KommandoPatientengrafik";
        private const string BEZEICHNUNGKOMMANDOBEHANDLUNGSPLAN = "KommandoBehandlungsplan";
        private const string BEZEICHNUNGKOMMANDOPATIENTENNOTIZEN = "KommandoPatientennotizen";
        private const string BEZEICHNUNGKOMMANDOSCHULUNGSUEBERSICHT = "KommandoSchulungsuebersicht";
        private const string BEZEICHNUNGKOMMANDODIABETESPASS = "KommandoDiabetespass";
        /// <summary>
        /// Spelled Audruck to match the registration of kommandoAusdruckFussbogenEigenschaft.
        /// Changing only one of the two would make them differ.
        /// </summary>
        private const string BEZEICHNUNGKOMMANDOAUSDRUCKFUSSBOGEN = "KommandoAudruckFussbogen";
        private const string BEZEICHNUNGKOMMANDOURKUNDETRAINING = "KommandoUrkundeTraining"; 

        #endregion

        #region Eigenschaften --------------------------------------------------------------------

        /// <summary>
        /// Has no metadata, so the heading is null until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty bezeichnungUeberschriftEigenschaft = DependencyProperty.Register("BezeichnungUeberschrift", typeof(string), typeof(MenueAusgabenPatientenbezogen));
        public string BezeichnungUeberschrift
        {
            set { SetValue(bezeichnungUeberschriftEigenschaft, value); }
            get { return (string)GetValue(bezeichnungUeberschriftEigenschaft); }
        }

        /// <summary>
        /// Defaults to Visible, unlike the blank-copies switch below, which defaults to Collapsed.
        /// </summary>
        public static readonly DependencyProperty sichtbarkeitDiabetespassEigenschaft = DependencyProperty.Register("SichtbarkeitDiabetespass", typeof(Visibility), typeof(MenueAusgabenPatientenbezogen), new PropertyMetadata(Visibility.Visible));
        public Visibility SichtbarkeitDiabetespass
        {
            set { SetValue(sichtbarkeitDiabetespassEigenschaft, value); }
            get { return (Visibility)GetValue(sichtbarkeitDiabetespassEigenschaft); }
        }

        /// <summary>
        /// Defaults to Collapsed, so it must be set to Visible explicitly for anything bound to it
        /// to show.
        /// </summary>
        public static readonly DependencyProperty sichtbarkeitAusdruckBlankoExemplareEigenschaft = DependencyProperty.Register("SichtbarkeitAusdruckBlankoExemplare", typeof(Visibility), typeof(MenueAusgabenPatientenbezogen), new PropertyMetadata(Visibility.Collapsed));
        public Visibility SichtbarkeitAusdruckBlankoExemplare
        {
            set { SetValue(sichtbarkeitAusdruckBlankoExemplareEigenschaft, value); }
            get { return (Visibility)GetValue(sichtbarkeitAusdruckBlankoExemplareEigenschaft); }
        }

        /// <summary>
        /// Like every command property here, this one is registered without metadata, so it is null
        /// until the owner binds or assigns a RelayCommand.
        /// </summary>
        public static readonly DependencyProperty kommandoArztbriefEigenschaft = DependencyProperty.Register("KommandoArztbrief", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoArztbrief
        {
            set { SetValue(kommandoArztbriefEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoArztbriefEigenschaft); }
        }

        public static readonly DependencyProperty kommandoZusammenfassungEigenschaft = DependencyProperty.Register("KommandoZusammenfassung", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoZusammenfassung
        {
            set { SetValue(kommandoZusammenfassungEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoZusammenfassungEigenschaft); }
        }

        public static readonly DependencyProperty kommandoPatientengrafikEigenschaft = DependencyProperty.Register("KommandoPatientengrafik", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoPatientengrafik
        {
            set { SetValue(kommandoPatientengrafikEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoPatientengrafikEigenschaft); }
        }

        public static readonly DependencyProperty kommandoBehandlungsplanEigenschaft = DependencyProperty.Register("KommandoBehandlungsplan", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoBehandlungsplan
        {
            set { SetValue(kommandoBehandlungsplanEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoBehandlungsplanEigenschaft); }
        }

        public static readonly DependencyProperty kommandoPatientennotizenEigenschaft = DependencyProperty.Register("KommandoPatientennotizen", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoPatientennotizen
        {
            set { SetValue(kommandoPatientennotizenEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoPatientennotizenEigenschaft); }
        }

        public static readonly DependencyProperty kommandoSchulungsuebersichtEigenschaft = DependencyProperty.Register("KommandoSchulungsuebersicht", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoSchulungsuebersicht
        {
            set { SetValue(kommandoSchulungsuebersichtEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoSchulungsuebersichtEigenschaft); }
        }

        /// <summary>
        /// By name, this command pairs with SichtbarkeitDiabetespass, which starts out Visible.
        /// </summary>
        public static readonly DependencyProperty kommandoDiabetespassEigenschaft = DependencyProperty.Register("KommandoDiabetespass", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoDiabetespass
        {
            set { SetValue(kommandoDiabetespassEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoDiabetespassEigenschaft); }
        }

        /// <summary>
        /// The field says Ausdruck, but the registered name and the CLR property say Audruck, so
        /// bindings and XAML must use KommandoAudruckFussbogen.
        /// </summary>
        public static readonly DependencyProperty kommandoAusdruckFussbogenEigenschaft = DependencyProperty.Register("KommandoAudruckFussbogen", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoAudruckFussbogen
        {
            set { SetValue(kommandoAusdruckFussbogenEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoAusdruckFussbogenEigenschaft); }
        }

        /// <summary>
        /// Registered as KommandoAudruckFotodokumentation, the same spelling as its CLR property.
        /// Unlike the command properties above, it has no name constant.
        /// </summary>
        public static readonly DependencyProperty kommandoAusdruckFotodokumentationEigenschaft = DependencyProperty.Register("KommandoAudruckFotodokumentation", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoAudruckFotodokumentation
        {
            set { SetValue(kommandoAusdruckFotodokumentationEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoAusdruckFotodokumentationEigenschaft); }
        }

        public static readonly DependencyProperty kommandoUrkundeTrainingEigenschaft = DependencyProperty.Register("KommandoUrkundeTraining", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoUrkundeTraining
        {
            set { SetValue(kommandoUrkundeTrainingEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoUrkundeTrainingEigenschaft); }
        }

        /// <summary>
        /// Has no name constant, as is the case for each property from here on.
        /// </summary>
        public static readonly DependencyProperty kommandoVordruckStammdatenEigenschaft = DependencyProperty.Register("KommandoVordruckStammdaten", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoVordruckStammdaten
        {
            set { SetValue(kommandoVordruckStammdatenEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoVordruckStammdatenEigenschaft); }
        }

        /// <summary>
        /// The field name says Ausdruck, while the registered name and the CLR property are
        /// KommandoDruckBlankoExemplare, so bindings must use the latter. By name it pairs with
        /// SichtbarkeitAusdruckBlankoExemplare, which starts out Collapsed.
        /// </summary>
        public static readonly DependencyProperty kommandoAusdruckBlankoExemplareEigenschaft = DependencyProperty.Register("KommandoDruckBlankoExemplare", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoDruckBlankoExemplare
        {
            set { SetValue(kommandoAusdruckBlankoExemplareEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoAusdruckBlankoExemplareEigenschaft); }
        }

        /// <summary>
        /// Registered as KommandoPatientenanschreibenHbA1c, the same as its CLR property. The
        /// default is null.
        /// </summary>
        public static readonly DependencyProperty kommandoPatientenanschreibenHbA1cEigenschaft = DependencyProperty.Register("KommandoPatientenanschreibenHbA1c", typeof(RelayCommand), typeof(MenueAusgabenPatientenbezogen));
        public RelayCommand KommandoPatientenanschreibenHbA1c
        {
            set { SetValue(kommandoPatientenanschreibenHbA1cEigenschaft, value); }
            get { return (RelayCommand)GetValue(kommandoPatientenanschreibenHbA1cEigenschaft); }
        }

        #endregion
    }
}
