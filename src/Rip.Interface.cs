namespace PELDEBEX.ServerCluster.Rip {
    using System;
    using System.Collections;

    /// <summary>
    /// This class is a serializable load matrix.
    /// </summary>
    [Serializable]
    public class LoadMatrix{
        /// <summary>
        /// Client Id, which should be unique among inter-ris.
        /// </summary>
        public string ClientId;

        /// <summary>
        /// Number of request with a specified priority.
        /// </summary>
        public Hashtable NumRequests;

        /// <summary>
        /// Number of inputs.
        /// </summary>
        public Hashtable NumInputs;

        /// <summary>
        /// Number of outputs.
        /// </summary>
        public Hashtable NumOutputs;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LoadMatrix (){
            // All three tables are created empty here, so a new matrix reports no load at any
            // priority and callers can add entries without a null check.
            NumRequests = new Hashtable();
            NumInputs = new Hashtable();
            // Hashtable is not generic, so keys and counts are stored as objects and must be cast
            // when read.
            NumOutputs = new Hashtable();
        }
    }

    /// <summary>
    /// This interface indicates the methods that all RipHandler plugins must implement.
    /// </summary>
    public interface IRipHandler{
        /// <summary>
        /// Return an identity of a RipHandler
        /// </summary>
        string getHandlerId();
        /// <summary>
        /// Begin a request.
        /// </summary>
        string beginRequest(string inputPath, RequestType type);

        /// <summary>
        /// Query whether a request is complete.
        /// </summary>
        bool queryRequest(Guid guid, RequestType type, out string outputPath, out bool ifSuccessful);

        /// <summary>
        /// End a request.
        /// </summary>
        void endRequest(Guid guid, RequestType type);

        /// <summary>
        /// Report the status of the handler.
        /// </summary>
        LoadMatrix reportStatus();
    }

    /// <summary>
    /// The numeric values are explicit, so a request type keeps the same value when serialized or
    /// passed between servers; existing members should not be renumbered.
    /// </summary>
    public enum RequestType{
        UserRequest     = 0,
        FaxPrint        = 1,
        IndexServer     = 2
    }

    /// <summary>
    /// This interface should be implemented by an object with configuration structure,
    /// so that the configuration structure can send a notification message to inform others
    /// that it has been changed. 
    /// </summary>
    public interface IConfiguration{
        /// <summary>
        /// Called by the configuration object itself after its structure has changed, so that
        /// others holding it can be informed.
        /// </summary>
        void changed();
    }
}
