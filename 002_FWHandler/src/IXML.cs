namespace FWHandler
{
  /// <summary>
  /// Contract for an XML report provider, the counterpart of IHTML; LoggerHandler takes one.
  /// </summary>
  public interface IXML
  {
  }
}
