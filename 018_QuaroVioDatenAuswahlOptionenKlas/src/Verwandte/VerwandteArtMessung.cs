namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte
  {
  }
