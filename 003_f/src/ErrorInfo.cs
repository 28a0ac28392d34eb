/*
 * Holds an error code and message; Peek returns a copy and resets this one to zero and empty,
 * consuming the stored error.
 */
using UnityEngine;

public class ErrorInfo
{
	public long Code ;
	public string Msg = string.Empty;

	public ErrorInfo()
	{
		Code = 0 ;
		Msg = string.Empty;
	}

	public ErrorInfo( ErrorInfo rhs )
	{
		Code = rhs.Code ;
		Msg = rhs.Msg;
	}

	public void Init()
	{
		Code = 0 ;
		Msg = string.Empty;
	}

	public void Set( long code, string msg )
	{
		Code = code ;
		Msg = msg ;
	}

	public ErrorInfo Peek()
	{
		ErrorInfo tmp = new ErrorInfo( this );
		Init ();

		return tmp;
	}
}
