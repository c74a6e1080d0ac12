/*
 * Serializable license outcome codes: Success is zero, and each other value is a distinct power of
 * two.
 */
using System;

[Serializable]
public enum LicenseStatus : int
{
    Blacklisted = 4,
    MaxBuildExpired = 64,
    Success = 0,
    BadHwid = 32,
    Invalid = 2,
    DateExpired = 8,
    RunningTimeOver = 16,
    Corrupted = 1,
}
