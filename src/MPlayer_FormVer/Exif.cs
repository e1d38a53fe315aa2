/*
 * Writes EXIF metadata tags onto a System.Drawing Image. A fixed table maps each supported tag ID
 * to its EXIF data type, and AddTag fills the caller's PropertyItem from that table before setting
 * it on the image. Value bytes must already be encoded for that type, for example with
 * DataTrans.Degree2DmsRational for RATIONAL positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace MPlayer_FormVer
{
    public static class Exif
    {
        /// <summary>
        /// Image, Exif and GPS tag numbers share one enum, so GPS tags reuse small values such as
        /// 0x0000 through 0x0012.
        /// </summary>
        public enum ID:int
        {
            IMAGE_TITLE = 0x010E,
            MANUFACTURER = 0x010F,
            MODEL_NAME = 0x0110,
            SOFTWARE = 0x0131,
            CREATOR = 0x013B,
            COPYRIGHT = 0x8298,
            EXIF_VER = 0x9000,
            RECORD_DATE = 0x9003,
            DEGITALIZED_DATE = 0x9004,
            GPS_VER = 0x0000,
            LAT_NorS = 0x0001,
            LATITUDE = 0x0002,
            LNG_EorW = 0x0003,
            LONGITUDE = 0x0004,
            ALT_UNIT = 0x0005,
            ALTITUDE = 0x0006,
            SPEED_UNIT = 0x000C,
            SPEED = 0x000D,
            DIR_UNIT = 0x000E,
            DIR = 0x000F,
            GPSTYPE = 0x0012,
            THUMBNAIL = 0x5019,
        };

        /// <summary>
        /// The numeric values are the EXIF type codes written into PropertyItem.Type.
        /// </summary>
        public enum TYPE :int
        {
            BYTE = 1,
            ASCII = 2, //8ビット符号無し整数を1バイトのASCIIコード(NULL文字終端)で表す
            SHORT = 3, //16bite符号無し整数
            LONG = 4, //32bit符号無し整数
            RATIONAL = 5, //32bite符号無し整数を二つ continues stored. 1つ目が分子 2つ目が分母
            UNDEFINED = 7, //任意のデータ
            S_SHORT = 8, //SHORT
            S_LONG = 9, //LONG
            S_RATIONAL = 10, //RATIONAL
        };

        /// <summary>
        /// Only tags listed here can be written; THUMBNAIL is in the enum but absent here, so
        /// AddTag ignores it.
        /// </summary>
        static Dictionary<ID, TYPE> ids = new Dictionary<ID, TYPE>
        {
            {ID.IMAGE_TITLE, TYPE.ASCII},
            {ID.MANUFACTURER, TYPE.ASCII },
            {ID.MODEL_NAME, TYPE.ASCII },
            {ID.SOFTWARE, TYPE.ASCII},


            {ID.CREATOR, TYPE.ASCII},           //作成者
            {ID.COPYRIGHT, TYPE.ASCII},           //copyright

            {ID.EXIF_VER, TYPE.UNDEFINED },
            {ID.RECORD_DATE, TYPE.ASCII},
            {ID.DEGITALIZED_DATE, TYPE.ASCII },

            {ID.GPS_VER ,TYPE.BYTE },
            {ID.LAT_NorS, TYPE.ASCII},
            {ID.LATITUDE ,TYPE.RATIONAL },
            {ID.LNG_EorW, TYPE.ASCII},
            {ID.LONGITUDE ,TYPE.RATIONAL },
            {ID.ALT_UNIT, TYPE.BYTE},
            {ID.ALTITUDE ,TYPE.RATIONAL },
            {ID.SPEED_UNIT, TYPE.ASCII},
            {ID.SPEED ,TYPE.RATIONAL },
            {ID.DIR_UNIT, TYPE.ASCII},
            {ID.DIR,TYPE.RATIONAL },
            {ID.GPSTYPE, TYPE.ASCII}
        };

        /// <summary>
        /// The same PropertyItem instance is overwritten on every call. A tag missing from ids
        /// returns without touching the image.
        /// </summary>
        public static void AddTag(Image target,PropertyItem prop, ID tagName,byte[] value)
        {
            if (!ids.TryGetValue(tagName, out TYPE typeVal))
                return;

            prop.Id = (int)tagName;
            prop.Type = (short)typeVal;
            // Len is the byte count of the encoded value, such as 24 for a three-part rational.
            prop.Len = value.Count();
            prop.Value = value;
            target.SetPropertyItem(prop);
        }
    }
}
