/*
 * Each management command is a ManagementRequest subclass whose Execute returns a RequestResult.
 * The result carries a success flag, an error code and message, and a payload whose XmlElement
 * attributes list every runtime type the XML serializer may meet. SetConnectorRequest records the
 * chosen connector file in the registry and then has the service reload the connector.
 * GetConnectorsRequest reports the recorded choice and every DLL in the connector folder that
 * loads as a connector.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorvinor.vgoSSR.ResetService.Management
{

	/// <summary>
	/// PClass that enwraps a result, usefull for remote invokation.
	/// If the remote method fails, make sure that the RequestResult isn't
	/// heavy serializable.
	/// </summary>
	public class RequestResult
	{
		/// <summary>
		/// Empty Constructor.
		/// </summary>
		public RequestResult()
		{ }

		/// <summary>
		/// Succeeded stays true. Passing a string argument binds to the string overload instead,
		/// which marks an error, so string payloads must be set through Item.
		/// </summary>
		public RequestResult(object data)
		{
			m_Data = data;
		}

		/// <summary>
		/// Builds a failed result whose message is the given text; the error code stays 0.
		/// </summary>
		public RequestResult(string error)
		{
			m_Succeeded = false;
			m_ErrorMessage = error;
		}

		public bool Succeeded
		{
			get { return m_Succeeded; }
			set { m_Succeeded = value; }
		}

		public int ErrorCode
		{
			get { return m_ErrorCode; }
			set { m_ErrorCode = value; }
		}

		public string ErrorMessage
		{
			get { return m_ErrorMessage; }
			set { m_ErrorMessage = value; }
		}

		#region Result Item
		/// <summary>
		/// XmlSerializer can only write or read an object payload whose runtime type is listed
		/// here; any other type fails during serialization.
		/// </summary>
		[XmlElement(typeof(SystemConfiguration))]
		[XmlElement(typeof(List<User>))]
		[XmlElement(typeof(ResetServiceParameters))]
		[XmlElement(typeof(string))]
		[XmlElement(typeof(ConnectorInfo))]
		[XmlElement(typeof(ValidatorInfoRequest))]
		[XmlElement(typeof(Guid))]
		[XmlElement(typeof(List<EnrollmentSessionData>))]
		[XmlElement(typeof(List<ResetSessionData>))]
		[XmlElement(typeof(List<SettingCollection>))]
		[XmlElement(typeof(List<SSPRAcl>))]
		[XmlElement(typeof(List<string>))]
		[XmlElement(typeof(List<SystemQuestion>))]
		public object Item
		{
			get { return m_Data; }
			set { m_Data = value; }
		}
		#endregion

		private bool m_Succeeded = true;

		private int m_ErrorCode;

		private string m_ErrorMessage = string.Empty;

		private object m_Data;

	}


	public abstract class ManagementRequest
	{
		public abstract RequestResult Execute();
	}


	public class SetConnectorRequest : ManagementRequest
	{
		public SetConnectorRequest()
		{
		}
		#region Public Properties
		public string ConnectorFile
		{
			get { return m_file; }
			set { m_file = value; }
		}
		#endregion
		#region Public methods
		public override RequestResult Execute()
		{
			// CreateSubKey opens the key or creates it. SetValue throws ArgumentNullException if
			// ConnectorFile was never set. The value is written and the key closed before the
			// reload is called.
			RegistryKey rKey = Registry.LocalMachine.CreateSubKey(ConnectorInfo.REGISTRY_KEY);
			rKey.SetValue(ConnectorInfo.VAL_SELECTED, m_file);
			rKey.Close();

			Service.getResetService().LoadSelectedConnector();
			return new RequestResult();
		}
		#endregion

		protected string m_file;
	}

	public class GetConnectorsRequest : ManagementRequest
	{
		public GetConnectorsRequest()
		{
		}

		#region Public Methods

		/// <summary>
		/// Any exception during the scan, such as a missing folder, is swallowed, so the result
		/// still succeeds with the entries gathered up to that point.
		/// </summary>
		public override RequestResult Execute()
		{
			ConnectorInfo info = new ConnectorInfo();

			info.Selected = GetSelectedConnector();

			try
			{
				//Get all dll's in the directory.
				string[] files =
			  Directory.GetFiles(ConnectorInfo.CONNECTOR_DIR, "*.dll", SearchOption.AllDirectories);

				//For each dll, try to load a Connector object from it.
				foreach (string file in files)
				{
					Connectors.ISSPRConnector connector =
				  Service.getResetService().LoadConnector(file);
					if (connector != null)
					{
						// Entries read "file.dll|DisplayName" with only the file name, even for
						// DLLs found in subfolders by the recursive search.
						info.Available.Add(Path.GetFileName(file) + "|" + connector.DisplayName);
					}
				}
			}
			catch
			{
			}

			return new RequestResult(info);
		}

		public static string GetSelectedConnector()
		{
			string connectorFile = string.Empty;

			try
			{
				// If the key does not exist, OpenSubKey returns null and the following call
				// throws. The catch then leaves the empty string as the result.
				RegistryKey rKey =
				  Registry.LocalMachine.OpenSubKey(ConnectorInfo.REGISTRY_KEY, false);

				connectorFile =
				  rKey.GetValue(
				  ConnectorInfo.VAL_SELECTED, string.Empty).ToString();

				rKey.Close();
			}
			catch
			{ }

			return connectorFile;
		}

		#endregion


	}
}
