/*
 * CAN API exception that writes its text to the console and does not keep it as Message.
 */
using System;

namespace VSCom.CanApi
{
  internal class VSCANException : Exception
  {
    public VSCANException(String str) : base()
    {
      Console.WriteLine(str);
    }
  }
}
