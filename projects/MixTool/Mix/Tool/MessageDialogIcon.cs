namespace Mix.Tool
{
  /// <summary>
  /// The icon (and sound) of a MessageDialog. Unlike MessageBoxIcon every member has its own value,
  /// because MessageDialog.Main picks the icon with a switch over all of them.
  /// </summary>
  public enum MessageDialogIcon
  {
    None, Asterisk, Error, Exclamation, Hand, Information, Question, Stop, Warning
  }
}
