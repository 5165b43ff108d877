/*
 * Keeps one XmppGlobal per chat server in static fields and hands them out through static
 * properties. The default and GarreRex properties create and wire an instance on first read, while
 * the Facebook, Msn and Gmail properties only return what was last assigned. XmppLocalTemp builds
 * a fresh wired instance on every read. Wiring goes through initConnection, which gives each
 * instance its own set of helper objects.
 */
namespace NorveNex.Base.MultipleServerChatHandling.ConnectionsData
{
    public class XmppObjs
    {
        static XmppGlobal XmppObjLocaltemp = null;

        /// <summary>
        /// Each read creates and wires a new instance and overwrites XmppObjLocaltemp, so two reads
        /// never return the same object.
        /// </summary>
        public static XmppGlobal XmppLocalTemp
        {
            get
            {
                XmppObjLocaltemp = new XmppGlobal();
                initConnection(XmppObjLocaltemp);
                return XmppObjLocaltemp;
            }
        }
        static  XmppGlobal  XmppObj = null;
        static XmppGlobal XmppObjGarreRex = null;
        static XmppGlobal XmppObjFacebook = null;
        static XmppGlobal XmppObjMsn = null;
        static XmppGlobal XmppObjGmail = null;
        public static  XmppGlobal XmppGlobalobj
        {
            get
            {
                // Created only when null, so later reads share one instance until the setter
                // replaces it.
                if (XmppObj == null)
                {
                    XmppObj = new XmppGlobal();
                    initConnection(XmppObj);
                }
                return XmppObj;
            }
            set
            {
                // An assigned value is stored as given, without initConnection, and a null makes
                // the next read create a new one.
                XmppObj = value;
            }
        }

        public static XmppGlobal XmppGlobalobjGarreRex
        {
            get
            {
                if (XmppObjGarreRex == null)
                {
                    XmppObjGarreRex = new XmppGlobal();
                    initConnection(XmppObjGarreRex);
                }
                return XmppObjGarreRex;
            }
            set
            {
                XmppObjGarreRex  = value;
            }
        }

        public static XmppGlobal XmppGlobalobjFacebook
        {
            get 
            {
                // Returns null until a value has been assigned.
                return XmppObjFacebook;
            }
            set
            {
                XmppObjFacebook = value;
            }
        }


        public static XmppGlobal XmppGlobalobjMsn
        {
            get
            {
                return XmppObjMsn;
            }
            set
            {
                XmppObjMsn = value;
            }
        }


        public static XmppGlobal XmppGlobalobjGmail
        {
            get
            {
                return XmppObjGmail;
            }
            set
            {
                XmppObjGmail = value;
            }
        }


        static void initConnection(XmppGlobal XmppGlobalobj)
        {
            XmppGlobalobj.connection = new Connection(XmppGlobalobj);
            XmppGlobalobj.debug = new Debug(XmppGlobalobj);
            XmppGlobalobj.disco = new Disco(XmppGlobalobj);
            XmppGlobalobj.presence = new Presence(XmppGlobalobj);
            XmppGlobalobj.roster = new Roster(XmppGlobalobj);
            XmppGlobalobj.queries = new Queries(XmppGlobalobj);
            XmppGlobalobj.query_cache = new QueryCache(XmppGlobalobj);
            XmppGlobalobj.messaging = new Messaging(XmppGlobalobj);
        }
    }
}
