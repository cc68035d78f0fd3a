// Stand-in for the vendor's web service: the data it keeps, as XML files in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using TORBENOR.FB.WSAdapter.ObnoTixWebRef;

namespace ObnoTixWebSrvStub
{
    /// <summary>An account: the madfb record plus its quota and type.</summary>
    public class UserRec
    {
        public EnMadfb Madfb;
        public int LeaveNum;
        public UserType UserType;
    }

    /// <summary>A division (fbmaster) with the headcount still to be charged and its match list.</summary>
    public class MasterRec
    {
        public string UserNo;
        public EnFbmaster Master;
        public int PendingNum;
        public string MatchList;
    }

    /// <summary>A sub-school of a bureau account.</summary>
    public class SchoolRec
    {
        public string UserNo;
        public EnUserschools School;
    }

    public class SmsRec
    {
        public string Telephone;
        public string Code;
        public DateTime Time;
    }

    /// <summary>What UploadFBResult received for a solution.</summary>
    public class SlnResult
    {
        public EnFBStudent[] Values;
        public EnTableColumn[] AvgColumns;
        public EnTableValue[] AvgValues;
    }

    /// <summary>
    /// Every collection is one XML file, read on each use and written back after each change, so
    /// a restart (or another Store on the same folder) sees the same data.
    /// </summary>
    public class Store
    {
        public const string Users = "users.xml", Masters = "masters.xml", Schools = "schools.xml",
            Solutions = "solutions.xml", Sms = "sms.xml";

        private static readonly Dictionary<Type, XmlSerializer> Serializers = new Dictionary<Type, XmlSerializer>();

        public Store(string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
        }

        public string DataFolder { get; private set; }

        /// <summary>Sets the remaining quota of an account. Only tests call this; no request does.</summary>
        public void SetLeaveNum(string userNo, int n)
        {
            lock (this)
            {
                var users = Load<UserRec>(Users);
                FindUser(users, userNo).LeaveNum = n;
                Save(Users, users);
            }
        }

        public static UserRec FindUser(List<UserRec> users, string userNo)
        {
            return users.FirstOrDefault(u => Same(u.Madfb.userno, userNo));
        }

        public static bool Same(string a, string b)
        {
            return !string.IsNullOrEmpty(a) && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public List<T> Load<T>(string name)
        {
            return Read<List<T>>(name) ?? new List<T>();
        }

        public void Save<T>(string name, List<T> items)
        {
            Write(name, items);
        }

        /// <summary>Reads a file of the data folder; null when it does not exist.</summary>
        public T Read<T>(string name) where T : class
        {
            string path = PathOf(name);
            if (!File.Exists(path)) return null;
            using (var reader = XmlReader.Create(path))
                return (T)SerializerOf(typeof(T)).Deserialize(reader);
        }

        /// <summary>Writes a file of the data folder through a temporary file, so no reader sees half of it.</summary>
        public void Write<T>(string name, T value)
        {
            string path = PathOf(name), tmp = path + ".tmp";
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var writer = XmlWriter.Create(tmp, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                SerializerOf(typeof(T)).Serialize(writer, value);
            if (File.Exists(path)) File.Replace(tmp, path, null);
            else File.Move(tmp, path);
        }

        public void Delete(string name)
        {
            string path = PathOf(name);
            if (File.Exists(path)) File.Delete(path);
        }

        /// <summary>
        /// The full path of a relative name such as "slndata/x.xml" or the client's
        /// "XCache\ResultDLoad\u\f.xls": '\' and '/' become folders, "." and ".." are dropped, so it
        /// always stays inside the data folder.
        /// </summary>
        public string PathOf(string relative)
        {
            var parts = relative.Split('\\', '/').Where(p => p.Length > 0 && p != "." && p != "..");
            return Path.Combine(new[] { DataFolder }.Concat(parts).ToArray());
        }

        private static XmlSerializer SerializerOf(Type type)
        {
            lock (Serializers)
            {
                XmlSerializer serializer;
                if (!Serializers.TryGetValue(type, out serializer))
                    Serializers[type] = serializer = new XmlSerializer(type);
                return serializer;
            }
        }
    }
}
