/*
 * Serializable license record holding owner details, build and date limits, a running time, raw
 * user bytes and a LicenseStatus.
 */
using System;

[Serializable]
public class LicenseInfo
{
    public string EMail;
    public DateTime MaxBuild;
    public string UserName;
    public int RunningTime;
    public DateTime Expires;
    public byte[] UserData;
    public LicenseStatus State;
}
