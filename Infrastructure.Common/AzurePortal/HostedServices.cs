/*
 * Maps each ConnType member to the name of an environment variable and returns that variable's
 * value, which callers use as a connection string or setting. GetEnvironmentVariable reads the
 * process environment first and falls back to the machine-level store only if that yields null or
 * empty. Methods.IsAzureHosted calls it with AZUREHOSTED and compares the result with "1".
 */
namespace AzurePortal
{
    public class HostedServices
    {
        /// <summary>
        /// Returns null when the variable is set at neither level, and string.Empty only when the
        /// argument is not a declared ConnType member.
        /// </summary>
        public static string GetEnvironmentVariable(ConnType pConnType)
        {
            string lDBName;
            // Each ConnType member has its own case, matched by member rather than by numeric
            // value, so the order of cases need not follow the enum's declaration order.
            switch (pConnType)
            {
                case ConnType.CRSDB:
                    lDBName = "CRSDB";
                    break;
                case ConnType.SHDDB:
                    lDBName = "SHDDB";
                    break;
                case ConnType.AUTHDB:
                    lDBName = "AUTHDB";
                    break;
                case ConnType.HOSTEDDB:
                    lDBName = "HOSTEDDB";
                    break;
                case ConnType.WEBAPI:
                    lDBName = "WEBAPI";
                    break;
                case ConnType.PMS2WEBAPI:
                    lDBName = "PMS2WEBAPI";
                    break;
                case ConnType.SHDAPI:
                    lDBName = "SHDAPI";
                    break;
                case ConnType.AgentPortalAPI:
                    lDBName = "AgentPortalAPI";
                    break;
                case ConnType.EnvType:
                    lDBName = "EnvType";
                    break;
                case ConnType.EnvRegion:
                    lDBName = "EnvRegion";
                    break;
                case ConnType.LOGSDB:
                    lDBName = "LOGSDB";
                    break;
                case ConnType.KBDB:
                    lDBName = "KBDB";
                    break;
                case ConnType.AZUREHOSTED:
                    lDBName = "AZUREHOSTED";
                    break;
                case ConnType.WEB2PMS:
                    lDBName = "WEB2PMS";
                    break;
                case ConnType.CLIENTSBACKUPS:
                    lDBName = "CLIENTSBACKUPS";
                    break;
                case ConnType.STORAGECONN:
                    lDBName = "STORAGECONN";
                    break;
                case ConnType.EGUEST:
                    lDBName = "EGUEST";
                    break;
                case ConnType.DOCUMENTVIEWER:
                    lDBName = "DOCUMENTVIEWER";
                    break;
                case ConnType.SEMPERAPI:
                    lDBName = "SEMPERAPI";
                    break;
                case ConnType.ATTACHMENTSBLOB:
                    lDBName = "ATTACHMENTSBLOB";
                    break;
                case ConnType.REDISCACHE:
                    lDBName = "REDISCACHE";
                    break;
                case ConnType.SOLRCON:
                    lDBName = "SOLRCON";
                    break;
                case ConnType.UPLOADBACKUP:
                    lDBName = "UPLOADBACKUP";
                    break;
                case ConnType.LISTBACKUPS:
                    lDBName = "LISTBACKUPS";
                    break;
                case ConnType.DOWNLOADBACKUP:
                    lDBName = "DOWNLOADBACKUP";
                    break;
                case ConnType.LOGSAPI:
                    lDBName = "LOGSAPI";
                    break;
                case ConnType.WEB2APIR:
                    lDBName = "WEB2APIR";
                    break;
                case ConnType.SOLRAUTH:
                    lDBName = "SOLRAUTH";
                    break;
                case ConnType.BOOKINGRQ:
                    lDBName = "BOOKINGRQ";
                    break;
                case ConnType.AZUREEMAIL:
                    // AZUREEMAIL is the one member whose variable name differs from its own name:
                    // AZUREEMAIL reads COMMUNICATION_SERVICES_CONNECTION_STRING, while GOS, for
                    // example, reads GOS.
                    lDBName = "COMMUNICATION_SERVICES_CONNECTION_STRING";
                    break;
                case ConnType.VOXHOSTED:
                    lDBName = "VOXHOSTED";
                    break;
                case ConnType.SOLRCOL:
                    lDBName = "SOLRCOL";
                    break;
                case ConnType.SHORTURLAPI:
                    lDBName = "SHORTURLAPI";
                    break;
                case ConnType.GOS:
                    lDBName = "GOS";
                    break;
                // Reached only for an integer cast to ConnType that matches no declared member.
                default:
                    lDBName = string.Empty;
                    break;
            }
            string lConnString;
            // An empty name returns string.Empty below without querying the environment.
            if (lDBName != string.Empty)
            {
                // The process-level value wins; the machine-level store is read only when this
                // gives null or an empty string, so a process variable set to empty still falls
                // through.
                lConnString = System.Environment.GetEnvironmentVariable(lDBName);
                if (lConnString == null || lConnString == string.Empty)
                    lConnString = System.Environment.GetEnvironmentVariable(lDBName, System.EnvironmentVariableTarget.Machine);
            }
            else
            {
                return string.Empty;
            }
            // May be null here, because neither lookup has to find a value.
            return lConnString;
        }

        /// <summary>
        /// A new member needs a matching case in the switch above, or lookup returns string.Empty
        /// for it. Numeric values follow declaration order, so inserting a member shifts every
        /// later value.
        /// </summary>
        public enum ConnType
        {
            CRSDB,
            SHDDB,
            AUTHDB,
            HOSTEDDB,
            PMS2WEBAPI,
            SHDAPI,
            WEBAPI,
            AgentPortalAPI,
            EnvType,
            EnvRegion,
            LOGSDB,
            KBDB,
            AZUREHOSTED,
            WEB2PMS,
            CLIENTSBACKUPS,
            STORAGECONN,
            EGUEST,
            DOCUMENTVIEWER,
            SEMPERAPI,
            ATTACHMENTSBLOB,
            REDISCACHE,
            SOLRCON,
            UPLOADBACKUP,
            LISTBACKUPS,
            DOWNLOADBACKUP,
            LOGSAPI,
            WEB2APIR,
            SOLRAUTH,
            BOOKINGRQ,
            AZUREEMAIL,
            VOXHOSTED,
            SOLRCOL,
            SHORTURLAPI,
            GOS
        }
    }
}
