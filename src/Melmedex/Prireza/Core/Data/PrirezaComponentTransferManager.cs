/*
 * Keeps one component container's transfer connections and exchanges data with the product desktop
 * by running its executable. On the upstream side, AcquireDataConnection records a provider and
 * data type under a new Guid key. RetrieveData checks that key, writes the provider's block into a
 * per-key folder, runs the desktop with "retrieve" and builds a transfer entity from its output.
 * ReleaseDataConnection forgets the key. On the downstream side, OnUpstreamInputListChanged
 * acquires connections on matching upstream providers through the invokers,
 * RefreshContainerWithNewUpstreamData retrieves their data and runs the desktop with "import", and
 * CloseAllUpstreamConnections releases them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Prireza.AddinProductBase;
using Melmedex.Prireza.AddinProductBase.Commands;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Prireza.Core.AddinEnv;
using Melmedex.Prireza.Core.Exceptions;
using Melmedex.Prireza.CoreDotNet.IO;

namespace Melmedex.Prireza.Core.Data
{
    /// <summary>
    /// The transfer manager of one component's data container. Upstream, it keeps the connections
    /// that consumers acquire on the container's providers and retrieves their data from the
    /// product desktop; downstream, it holds the connections to the upstream providers that the
    /// component's input definitions accept and hands their data to its own desktop.
    /// </summary>
    [DataEntity(Constants.kComponentTransferManagerEntityType, Usage = SpecUsage.Internal, Exposure = ExposureLevel.Public)]
    public class PrirezaComponentTransferManager : DataObject, IComponentTransferDataManagerModifier, ISystemForProducts
    {
        /// <summary>
        /// The provider is compared on each retrieve; the data type feeds TransferOutputsInUse.
        /// </summary>
        private class Connection
        {
            public DataReference Provider;
            public string DataType;
        }

        /// <summary>
        /// Holds the connections consumers opened on this container's providers, from acquire until
        /// release.
        /// </summary>
        private readonly Dictionary<Guid, Connection> _connections = new Dictionary<Guid, Connection>();
        /// <summary>
        /// Holds connections this manager opened on upstream providers. One provider can appear
        /// several times, once per accepting input definition, but each provider and definition
        /// pair appears once.
        /// </summary>
        private readonly List<UpstreamTransferConnectionInfo> _upstream = new List<UpstreamTransferConnectionInfo>();
        private readonly IProductSystemComponentDefinition _componentDefinition;
        private readonly IProductSystemDefinition _systemDefinition;
        private readonly string _productExeName;

        /// <summary>
        /// The system's desktop project, relative to the project files.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal)]
        public string DesktopProjectRelativePath;

        public PrirezaComponentTransferManager(string name, DataObjectContainer container, IProductSystemComponentDefinition componentDefinition,
                                               IProductSystemDefinition systemDefinition, string productExeName, string desktopProjectPath)
            : base(name, container)
        {
            _componentDefinition = componentDefinition;
            _systemDefinition = systemDefinition;
            _productExeName = productExeName;
            // Converted through Addin, which reads CurrentContext.AsCommandContext, so that
            // context must point at this project when the manager is built.
            DesktopProjectRelativePath = Addin.PathRelativeToProjectFiles(desktopProjectPath);
        }

        DataContainerReference IWBEntity.Container
        {
            get { return Container.ContainerReference; }
        }

        public string GetDesktopProjectPath(IQueryContext context)
        {
            // Resolved against the current project files folder on each call, so a stored "a.xml"
            // becomes that folder's a.xml.
            return Addin.AbsolutePathFromProjectFilesRelative(DesktopProjectRelativePath);
        }

        public IEnumerable<string> TransferOutputsInUse
        {
            // One entry per open connection, so a type acquired twice is listed twice.
            get { return _connections.Values.Select(c => c.DataType).ToList(); }
        }

        public Guid AcquireDataConnection(IFullContext context, DataReference provider, string dataType)
        {
            // Each call makes a fresh key, so the same provider and type can hold several
            // connections at once.
            Guid key = Guid.NewGuid();
            _connections.Add(key, new Connection { Provider = provider, DataType = dataType });
            return key;
        }

        /// <summary>
        /// Asks the product desktop for the provider's data and returns the transfer entity built
        /// from its answer.
        /// </summary>
        public DataReference RetrieveData(IFullContext context, DataReference provider, Guid key)
        {
            Connection connection;
            // An unknown or released key fails, and so does a key acquired for a different
            // provider.
            if (!_connections.TryGetValue(key, out connection) || !connection.Provider.Equals(provider))
            {
                throw new UserReadableFailureException("No data connection " + key + " on " + provider);
            }
            ITransferDataProvider transferProvider = context.Project.Bind<ITransferDataProvider>(provider);
            // The folder is the same for every retrieve with this key, so the block file there is
            // rewritten each time.
            string storageDirectory = StorageDirectory(key);
            Block retrieveArgs = transferProvider.GetRetrieveDataArgument(context, storageDirectory, this);
            // The desktop receives "retrieve", the desktop project path, the provider type and,
            // last, the block file path.
            string answer = RunDesktop(storageDirectory, retrieveArgs, "retrieve", GetDesktopProjectPath(context), transferProvider.GetTransferProviderType());
            // The desktop's standard output is the answer the provider parses.
            return transferProvider.CreateTransferDataEntity(context, storageDirectory, answer, this).GetDataReference();
        }

        public void ReleaseDataConnection(IFullContext context, DataReference providerEntity, Guid key)
        {
            // Dictionary.Remove ignores an unknown key, and the provider argument is not checked.
            _connections.Remove(key);
        }

        public List<DataReference> UpstreamProviders
        {
            get { return _upstream.Select(u => u.Provider).ToList(); }
        }

        public List<UpstreamTransferConnectionInfo> UpstreamTransferInfoList
        {
            // ToList copies the list, not the entries, so changes to an entry's RetrievedData
            // still show here.
            get { return _upstream.ToList(); }
        }

        public List<DataReference> GetModifiedUpstreamSources(IQueryContext context)
        {
            // A connection counts as modified until it has been retrieved: right after linking,
            // every upstream provider is listed, and after a full refresh none is.
            return _upstream.Where(u => u.RetrievedData == null).Select(u => u.Provider).ToList();
        }

        public bool AllowAutomaticRefreshOnEditSystem(IQueryContext context)
        {
            return GetModifiedUpstreamSources(context).Count > 0;
        }

        /// <summary>
        /// Connects to every provider in the listed upstream containers that an input definition of
        /// the component's enabled input groups accepts, and releases the connections to containers
        /// no longer listed.
        /// </summary>
        public void OnUpstreamInputListChanged(IFullContext context, Dictionary<string, List<DataContainerReference>> sources)
        {
            // Distinct makes a definition that appears in two enabled groups connect only once per
            // provider.
            List<IComponentTransferInputDefinition> inputDefinitions = _componentDefinition.TransferInputDefinitionGroups
                .Where(g => g.Enabled).SelectMany(g => g.Inputs.Keys).Distinct().ToList();
            // Collects every listed container, which the release step below compares against.
            List<DataContainerReference> linked = new List<DataContainerReference>();
            foreach (KeyValuePair<string, List<DataContainerReference>> source in sources)
            {
                foreach (DataContainerReference upstreamContainer in source.Value)
                {
                    linked.Add(upstreamContainer);
                    foreach (IComponentTransferInputDefinition inputDefinition in inputDefinitions)
                    {
                        IEnumerable<DataReference> providers;
                        using (context.ContainerReadLock(upstreamContainer))
                        {
                            providers = context.Project.GetDataReferencesByType(upstreamContainer, inputDefinition.UpstreamProviderEntityName);
                        }
                        foreach (DataReference provider in providers)
                        {
                            // Skipping pairs that already exist lets a repeated call with the same
                            // list keep its keys and acquire nothing new.
                            if (_upstream.Any(u => u.Provider.Equals(provider) && u.InputDefinition == inputDefinition))
                            {
                                continue;
                            }
                            object dataType;
                            // If the extra arguments have no "DataType" entry, dataType stays null
                            // and null is passed as the data type.
                            inputDefinition.ExtraArgumentsForUpstreamAcquire(context, GetDataReference(), this).TryGetValue("DataType", out dataType);
                            Guid key = AcquireDataConnectionInvoker.InvokeAndWait(context, provider, (string)dataType);
                            _upstream.Add(new UpstreamTransferConnectionInfo
                            {
                                SourceName = source.Key,
                                Provider = provider,
                                InputDefinition = inputDefinition,
                                ConnectionKey = key
                            });
                        }
                    }
                }
            }
            // ToList snapshots the stale entries so _upstream can be changed inside the loop. A
            // connection is dropped when its provider's container appears under no source; for
            // example, an empty dictionary releases them all.
            foreach (UpstreamTransferConnectionInfo info in _upstream.Where(u => !linked.Contains(u.Provider.Container)).ToList())
            {
                ReleaseDataConnectionInvoker.InvokeAndWait(context, info.Provider, info.ConnectionKey);
                _upstream.Remove(info);
            }
        }

        public void CloseAllUpstreamConnections(IFullContext context)
        {
            // The list is cleared only after every release call has returned.
            foreach (UpstreamTransferConnectionInfo info in _upstream)
            {
                ReleaseDataConnectionInvoker.InvokeAndWait(context, info.Provider, info.ConnectionKey);
            }
            _upstream.Clear();
        }

        /// <summary>
        /// Retrieves the upstream data (only from the named sources when given, and only what was
        /// not retrieved yet unless forced) and hands each input definition's block to this
        /// system's desktop.
        /// </summary>
        public void RefreshContainerWithNewUpstreamData(IFullContext context, IEnumerable<string> limitRefreshToUpstreamSystems, bool forceRefresh)
        {
            // For example, with the limit {"SMP"} and forceRefresh false, an "SMP" connection with
            // no RetrievedData is refreshed, while one already retrieved, or one under another
            // source name, is skipped.
            foreach (UpstreamTransferConnectionInfo info in _upstream)
            {
                if ((limitRefreshToUpstreamSystems != null && !limitRefreshToUpstreamSystems.Contains(info.SourceName))
                    || (!forceRefresh && info.RetrievedData != null))
                {
                    continue;
                }
                // RetrievedData is set before the import runs, so if the import fails the
                // connection still counts as retrieved and is skipped on later refreshes unless
                // forced.
                info.RetrievedData = RetrieveDataInvoker.InvokeAndWait(context, info.Provider, info.ConnectionKey);
                Block block = info.InputDefinition.CreatBlockForDesktop(context, info.RetrievedData, this, _systemDefinition.SystemAbbreviation);
                // The import block goes into the folder named after this container and the
                // connection key, the same scheme RetrieveData uses for consumer keys.
                RunDesktop(StorageDirectory(info.ConnectionKey), block, "import", GetDesktopProjectPath(context));
            }
        }

        private string StorageDirectory(Guid key)
        {
            // For example, container "SMP2.Geometry" with key k gives <project
            // files>/SMP2.Geometry/k; CreateDirectory also succeeds when the folder already
            // exists.
            string directory = Addin.AbsolutePathFromProjectFilesRelative(Path.Combine(Container.ContainerReference.Name, key.ToString()));
            Directory.CreateDirectory(directory);
            return directory;
        }

        /// <summary>
        /// Runs the product desktop with the given arguments and the block's XML file, and returns
        /// what it prints.
        /// </summary>
        private string RunDesktop(string directory, Block block, params string[] arguments)
        {
            // The file is named after the block, for example Force.xml, so a later block with the
            // same name in the same folder overwrites it.
            string blockFile = Path.Combine(directory, block.Name + ".xml");
            block.ToXml().Save(blockFile);
            // UseShellExecute must be false for the output streams to be redirected.
            ProcessStartInfo start = new ProcessStartInfo(_productExeName)
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            foreach (string argument in arguments)
            {
                start.ArgumentList.Add(argument);
            }
            start.ArgumentList.Add(blockFile);
            try
            {
                using (Process process = Process.Start(start))
                {
                    // Standard error is read asynchronously while standard output is read to its
                    // end, so neither pipe can fill and stall the desktop.
                    Task<string> error = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        // On a non-zero exit, the trimmed error text becomes the message and
                        // standard output is discarded.
                        throw new UserReadableFailureException(_productExeName + " failed: " + error.Result.Trim());
                    }
                    return output;
                }
            }
            catch (Win32Exception e)
            {
                // Raised when the executable cannot be started at all, for example when it is
                // missing.
                throw new UserReadableFailureException("Unable to run " + _productExeName + ": " + e.Message);
            }
        }
    }
}
