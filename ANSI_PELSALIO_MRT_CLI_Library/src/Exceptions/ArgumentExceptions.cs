/*
 * Builds a message for each kind of bad command-line argument and throws it as a plain Exception,
 * so none of these methods returns normally. The missing-path, configuration-name, document-list
 * and mode helpers all send a description to ThrowMissingParameterException, which builds the
 * message they share.
 */
using System;

namespace ANSI_PELSALIO_MRT_CLI_Library.Exceptions
{
  public class ArgumentExceptions
  {
    public virtual void ThrowDirDoesNotExistException(string dirPath, string arg)
    {
      throw new Exception(string.Format("Error with directory path ({0}) specified after flag ({1}): directory does not exist or is inaccessible."
          , dirPath, arg));
    }

    public virtual void ThrowFileDoesNotExistException(string filePath, string arg)
    {
      throw new Exception(string.Format("Error with file path ({0}) specified after flag ({1}): file does not exist or is inaccessible."
          , filePath, arg));
    }

    public virtual void ThrowInvalidParameterException(string arg, int idx)
    {
      throw new Exception(string.Format("Parameter at position {0} is invalid ({1})."
          , idx, arg));
    }

    /// <summary>
    /// pathIsDirectory only chooses the leading word, Directory or File, and defaults to Directory.
    /// </summary>
    public virtual void ThrowInvalidPathException(string path, string arg, bool pathIsDirectory = true)
    {
      throw new Exception(string.Format("{0} path ({1}) specified after flag ({2}) is invalid."
          , pathIsDirectory ? "Directory" : "File"
          , path
          , arg));
    }

    public virtual void ThrowMissingParameterException(string arg, string missingDesc, int pos = 0)
    {
      string missing = string.Format("no {0} was specified", missingDesc);
      // A pos of 0 leaves a single space; for example, pos 1, flag -sconfig and "configuration
      // name" give "Parameter missing at position 1 after flag (-sconfig): no configuration name
      // was specified".
      string positionText = pos == 0 ? " " : string.Format(" at position {0} ", pos);
      throw new Exception(string.Format("Parameter missing{0}after flag ({1}): {2}"
          , positionText
          , arg
          , missing));
    }

    public virtual void ThrowMissingPathException(string arg)
    {
      ThrowMissingParameterException(arg, "path");
    }

    /// <summary>
    /// Not virtual, but overriding ThrowMissingParameterException still changes this message.
    /// </summary>
    public void ThrowMissingConfigNameException(string arg, int pos = 0)
    {
      ThrowMissingParameterException(arg, "configuration name", pos);
    }

    public void ThrowMissingDocumentListException(string arg, int pos = 0)
    {
      ThrowMissingParameterException(arg, "document list", pos);
    }

    public void ThrowMissingModeException(string arg, int pos = 0)
    {
      ThrowMissingParameterException(arg, "mode", pos);
    }
  }
}
