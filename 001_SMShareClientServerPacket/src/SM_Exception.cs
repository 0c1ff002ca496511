/*
 * Exception that carries a numeric ErrorNumber alongside its message, optionally wrapping an inner
 * exception as its cause.
 */
using System;

public class SM_Exception : System.Exception
{
    public SM_Exception(string message, int number) : base(message) 
    {
        this.ErrorNumber = number;
    }

    public SM_Exception(string message, int number, System.Exception exception) : base(message, exception)
    {
        this.ErrorNumber = number;
    }

	public int ErrorNumber;
}
