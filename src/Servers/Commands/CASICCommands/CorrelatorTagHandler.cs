/*
 * Accepts only upload tags whose business type is 0x15. resolve copies the interval and collection
 * time, logs the raw value and stores the whole string in Data.
 */
using System;

namespace SensorHub.Servers.Commands.CASICCommands
{
    class CorrelatorTagHandler : TagHandler
    {
        public override bool isThisTag(Tag tag)
        {
            if (!(tag is UploadTag))
                return false;
            UploadTag upTag = tag as UploadTag;
            if (upTag.BizType == 0x15)
                return true;
            return false;
        }
        public override void resolve(Tag tag, CasicSession session)
        {
            UploadTag upTag = tag as UploadTag;
            this.Interval = upTag.CollectInter;
            this.CollecTime = upTag.CollectTime;
            String value = upTag.DataValue;
            session.Logger.Info("在线漏点定位仪海量加速度值数据上传TAG：oid：" + upTag.Oid + " 采集间隔: " + this.Interval + "采集时间：" + this.CollecTime + "上传数值：" + value);
            // Unlike the noise handler, it does no decoding, so the hex string is kept exactly as
            // uploaded.
            this.Data = value;
        }
    }
}
