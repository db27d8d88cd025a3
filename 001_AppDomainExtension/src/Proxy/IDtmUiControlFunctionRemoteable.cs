namespace AppDomainExtension
{
  /// <summary>
  /// A DTM user interface function that hands out a control; the control is created and hosted in the worker domain.
  /// </summary>
  internal interface IDtmUiControlFunctionRemoteable : IDtmUiFunctionRemoteable
  {
    object CreateControl();
  }
}
