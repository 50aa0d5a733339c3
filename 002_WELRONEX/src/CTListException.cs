/*
 * Application exception that carries a message together with a 16-bit error code, which is kept in
 * m_errCode; Message returns the base text unchanged.
 */
using System;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;

internal class CTListException : ApplicationException
{
	private ushort m_errCode;

    public CTListException(String strMsg, ushort errCode)
                    :base(strMsg)
    {
        this.m_errCode = errCode;
    }

    public override string Message
	{
		get
		{
			return base.Message;
		}
	}
}
