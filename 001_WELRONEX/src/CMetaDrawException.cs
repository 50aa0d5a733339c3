/*
 * Defines an application exception type carrying an integer error code.
 */
using System;

internal class CMetaDrawException : ApplicationException
{
	/// <summary>
	/// Error code, starting at zero.
	/// </summary>
	private int m_errCode = 0;
}
