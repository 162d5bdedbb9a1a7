/*
 * Accepts only upload tags whose business type is 0x04 and turns their hex data into a list of
 * scaled noise values. isThisTag does the filtering, and resolve copies the interval and
 * collection time before decoding DataValue into DataList.
 */
using SensorHub.Servers;
using SensorHub.Servers.Commands.CASICCommands;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SensorHub.Correlator
{
    class NoiseTagHandler : TagHandler
    {
        public override bool isThisTag(Tag tag)
        {
            if (!(tag is UploadTag))
                return false;
            UploadTag upTag = tag as UploadTag;
            if (upTag.BizType == 0x04)
                return true;
            return false;
        }

        public override void resolve(Tag tag, CasicSession session)
        {
            UploadTag upTag = tag as UploadTag;
            this.Interval = upTag.CollectInter;
            this.CollecTime = upTag.CollectTime;
            int len = upTag.Len;
            String value = upTag.DataValue;
            session.Logger.Info("在线漏点定位仪噪声数据上传TAG：oid：" + upTag.Oid + " 采集间隔: " + this.Interval + "采集时间：" + this.CollecTime + "上传数值：" + value);
            this.DataList = new List<Object>();
            // Reads len / 2 groups of four hex digits, which is 2 * len characters. For example,
            // Len 4 reads the groups at offsets 0 and 4.
            for (int i = len / 2, j = 0; j < i; j++)
            {
                String valueAfterSub = value.Substring(j * 4, 4);
                // Each group parses to 0..65535 and is scaled by 0.0053, so "03E8" gives 1000 *
                // 0.0053 = 5.3.
                this.DataList.Add(int.Parse(valueAfterSub, NumberStyles.HexNumber) * 0.0053);
            }
        }
    }
}
