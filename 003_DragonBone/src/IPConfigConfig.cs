/*
 * One IPConfig row keyed by its Platform string; only the two port fields are parsed to int.
 */
using UnityEngine;

public class IPConfigConfig
{
	public string Platform;
	public string PID;
	public string IPAddressLogin;
	public int PlatformPortLogin;
	public string IPAddressChat;
	public int PlatformPortChat;
	public string ResUpdateURL;
	public string NewVersionURL;
	public string NoticeURL;
	public string ServiceMail;
	public IPConfigConfig() {}
};
