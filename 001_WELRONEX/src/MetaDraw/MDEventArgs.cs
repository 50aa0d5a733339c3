using System;

namespace WELRONEX.MetaDraw
{
	/// <summary>
	/// class for the ChangeEvent
	/// </summary>
	public class ChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Member m_eChange. Type of change.
		/// </summary>
		private ChangeType m_eChange;

		public ChangeEventArgs(ChangeType eChange)
		{
			m_eChange = eChange;
		}

		/// <summary>
		/// get type of change
		/// </summary>
		/// <value>type of change</value>
		public ChangeType Type
		{
			get
			{
				return m_eChange;
			}
		}
	}

	/// <summary>
	/// Class for the HitObjectEvent
	/// </summary>
	public class HitObjectEventArgs : EventArgs
	{
		/// <summary>
		/// Member m_iX. X position of mouse cursor
		/// </summary>
		private int m_iX;

		/// <summary>
		/// Member m_iY. Y position of mouse cursor
		/// </summary>
		private int m_iY;

		public HitObjectEventArgs(int iX, int iY)
		{
			m_iX = iX;
			m_iY = iY;
		}

		/// <summary>
		/// get the x position
		/// </summary>
		/// <value>The x position of the mouse cursor</value>
		public int X
		{
			get
			{
				return m_iX;
			}
		}

		/// <summary>
		/// get the y position
		/// </summary>
		/// <value>The y position of the mouse cursor</value>
		public int Y
		{
			get
			{
				return m_iY;
			}
		}
	}

	/// <summary>
	/// Class for the HotSpotEvent
	/// </summary>
	public class HotSpotEventArgs : EventArgs
	{

		/// <summary>
		/// Member m_iX, X mouse cursor position
		/// </summary>
		private int m_iX;

		/// <summary>
		/// Member m_iY, Y mouse cursor position
		/// </summary>
		private int m_iY;

		/// <summary>
		/// Member m_eState, HotSpot event state
		/// </summary>
		private HotSpot m_eState;

		public HotSpotEventArgs(int iX, int iY, HotSpot eState)
		{
			m_iX = iX;
			m_iY = iY;
			m_eState = eState;
		}

		/// <summary>
		/// get the x position
		/// </summary>
		/// <value>The x position of the mouse cursor</value>
		public int X
		{
			get
			{
				return m_iX;
			}
		}


		/// <summary>
		/// get the y position
		/// </summary>
		/// <value>The y position of the mouse cursor</value>
		public int Y
		{
			get
			{
				return m_iY;
			}
		}

		/// <summary>
		/// get or set the state property
		/// </summary>
		/// <value>HotSpot event state</value>
		public HotSpot State
		{
			get
			{
				return m_eState;
			}
			set
			{
				m_eState = value;
			}
		}
	}

	/// <summary>
	/// Class for the export event
	/// </summary>
	public class ExportEventArgs : EventArgs
	{

		/// <summary>
		/// Member m_iNum. Number of faces
		/// </summary>
		private int m_iNum;

		/// <summary>
		/// Member m_eState, state of export process.
		/// </summary>
		private ExportState m_eState;

		public ExportEventArgs(int iNum, ExportState eState)
		{
			m_iNum = iNum;
			m_eState = eState;
		}

		/// <summary>
		/// get the number of faces
		/// </summary>
		/// <value>The number of faces</value>
		public int Number
		{
			get
			{
				return m_iNum;
			}
		}

		/// <summary>
		/// get or set the export state property
		/// </summary>
		/// <value>State of the export</value>
		public ExportState State
		{
			get
			{
				return m_eState;
			}
			set
			{
				m_eState = value;
			}
		}
	}
}
