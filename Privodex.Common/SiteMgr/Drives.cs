/*
 * Reports host CPU load, physical memory use and drive space. The constructor fills the two static
 * fields that the CPU, memory and Dispose methods read, so a Drives instance must exist before
 * those are called. Drive queries use DriveInfo directly and turn byte counts into MiB through
 * GetDriveData.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic.Devices;
using System;
using System.Xml.Serialization;

namespace Privodex.Common.SiteMgr
{
    public class Drives
    {
        private static PerformanceCounter _cpuCounter;
        private static ComputerInfo _computerInfo;

        public Drives()
        {
            // This counter totals all processors. The first NextValue on a new counter returns 0,
            // so the first GetCpuPercent reading carries no load figure.
            _cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
            _computerInfo = new ComputerInfo();
        }

        /// <summary>
        /// 获得CPU占有率(%)
        /// </summary>
        public static double GetCpuPercent()
        {
            //取得当前CPU使用率
            return Math.Round(_cpuCounter.NextValue(), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 获得内存使用率(%)
        /// </summary>
        public static double GetMemoryPercent()
        {
            decimal availablePhysicalMemory = Convert.ToDecimal(_computerInfo.AvailablePhysicalMemory);
            decimal totalPhysicalMemory = Convert.ToDecimal(_computerInfo.TotalPhysicalMemory);
            // The used share is (total − available) / total × 100, rounded to two places. For
            // example, 8 GiB total with 2 GiB available gives 75.
            return Math.Round(Convert.ToDouble((totalPhysicalMemory - availablePhysicalMemory) / (totalPhysicalMemory) * 100), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 获得指定磁盘
        /// </summary>
        /// <param name="diskFlag"></param>
        public static HardDiskInfo GetHardDiskInfoByName(string diskFlag)
        {
            // There is no IsReady check here, so a drive that is not ready makes the size
            // properties throw. DiskFlag keeps the caller's string exactly as passed.
            var drive = new DriveInfo(diskFlag);
            return new HardDiskInfo
            {
                DiskFlag = diskFlag,
                DiskName = drive.Name,
                FreeSpace = GetDriveData(drive.AvailableFreeSpace),
                TotalSpace = GetDriveData(drive.TotalSize),
            };
        }

        /// <summary>
        /// 获得所有磁盘空间
        /// </summary>
        public static IEnumerable<HardDiskInfo> GetAllHardDiskInfo()
        {
            var allHardDisk = new List<HardDiskInfo>();
            var drives = DriveInfo.GetDrives();

            foreach (var drive in drives)
            {
                // This skips drives with no media or that are otherwise unavailable, since their
                // size properties would throw.
                if (drive.IsReady)
                {
                    // DiskFlag drops the ":\" suffix, so "C:\" becomes "C".
                    var hardDisk = new HardDiskInfo()
                    {
                        DiskFlag = drive.Name.Replace(@":\", ""),
                        DiskName = drive.Name,
                        FreeSpace = GetDriveData(drive.AvailableFreeSpace),
                        TotalSpace = GetDriveData(drive.TotalSize),

                    };
                    allHardDisk.Add(hardDisk);
                }
            }

            return allHardDisk;
        }

        /// <summary>
        /// 计算磁盘空间
        /// </summary>
        private static double GetDriveData(long data)
        {
            // This converts bytes to MiB, so 1073741824 becomes 1024.
            return data / 1024D / 1024D;
        }

        /// <summary>
        /// 释放性能计数器
        /// </summary>
        public static void Dispose()
        {
            // Only the CPU counter is released. Constructing another Drives assigns a new one.
            _cpuCounter.Dispose();
        }
    }

    /// <summary>
    /// FreeSpace and TotalSpace are in MiB, as produced by GetDriveData.
    /// </summary>
    public struct HardDiskInfo
    {
        public string DiskFlag { get; set; }
        public string DiskName { get; set; }
        public double FreeSpace { get; set; }
        public double TotalSpace { get; set; }
    }
}
