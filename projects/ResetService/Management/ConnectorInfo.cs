/*
 * Serializable pair of the selected connector and the available connectors. It also holds the
 * static registry key path, value name and connector folder that the management requests read and
 * write.
 */
using System;
using System.Collections.Generic;

namespace Dorvinor.vgoSSR.ResetService.Management
{
	[Serializable]
	public class ConnectorInfo
	{
		public ConnectorInfo()
		{ }

		public string Selected
		{
			get { return m_Selected; }
			set { m_Selected = value; }
		}

		public List<string> Available
		{
			get { return m_Available; }
			set { m_Available = value; }
		}

		#region Private Members

		protected string m_Selected = string.Empty;

		/// <summary>
		/// Starts as an empty list, so GetConnectorsRequest can add entries without a null check.
		/// </summary>
		protected List<string> m_Available = new List<string>();

		public static readonly string REGISTRY_KEY = @"SOFTWARE\Dorvinor\SSPR\Connectors";
		public static readonly string VAL_SELECTED = "Selected";
		public static readonly string CONNECTOR_DIR =
			AppDomain.CurrentDomain.BaseDirectory + @"Connectors";
		#endregion
	}
}
