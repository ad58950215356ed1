/*
 * These interfaces describe an add-in product as a tree. A plugin exposes one product definition,
 * which lists system definitions. Each system definition lists component definitions, and each
 * component lists groups of transfer inputs and transfer outputs. Implementations supply names,
 * images, file extensions and feature checks. Input definitions build a Block and extra acquire
 * arguments for a system, and output definitions create a data provider for a container.
 */
using System;
using System.Collections.Generic;
using Melviren.Prireza.AddinProductBase.Geom.Data;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Prireza.AddinProductBase.Data.Interfaces;
using Melmedex.Prireza.AddinProductBase.Util;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Prireza.CoreDotNet.IO;

namespace Melmedex.Prireza.AddinProductBase
{
    public interface IProductDefinition
    {
        string ProductName { get; }

        string ProjectFileExtension { get; }
        bool DoRegisterFileType();

        List<string> ProjectLegacyFileExtensions { get; }

        string ProductImage { get; }
        string ProductExeName { get; } 

        /// <summary>
        /// Both methods take the project path from the caller, so implementations derive results
        /// and delete lists per project.
        /// </summary>
        string ResultsFolderPath(string projectPath);
        List<string> AdditionalProjectOwnedFilesAndFoldersForDelete(string projectPath);

        List<IProductSystemDefinition> SystemDefinitions { get; }

        List<AddinFeature> ProductFeatures { get; }
        bool IsFeatureEnabled(string featureName);
    }

    public interface IProductSystemDefinition
    {
        string DesignType { get; }
        string SystemAbbreviation { get; }
        string DefaultSystemName { get; }
        string ToolboxName { get; }
        string Image { get; }

        List<IProductSystemComponentDefinition> Components { get; }
    }

    public interface IProductSystemComponentDefinition
    {
        string DisplayName { get; }
        ComponentType.Type Type { get; }
        string Image { get; }
        bool IsGeometry { get; }
        bool IsSetup { get; }
        bool IsSolution { get; }
        string EditRequiredTooltip { get; }
        List<IComponentTransferInputDefinitionGroup> TransferInputDefinitionGroups { get; }
        List<IComponentTransferOutputDefinition> TransferOutputDefinitions { get; }
    }

    public interface IComponentTransferInputDefinitionGroup
    {
        string TransferInputGroupName { get; }
        string TransferInputGroupDisplayName { get; }
        Dictionary<IComponentTransferInputDefinition, int> Inputs { get; }
        bool Enabled { get; }
    }

    public interface IComponentTransferInputDefinition
    {
        string UpstreamProviderEntityName { get; }

        /// <summary>
        /// Given the transfer entity, the system it belongs to and the downstream system name as a
        /// string, this builds a Block for the desktop side.
        /// </summary>
        Block CreatBlockForDesktop(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system, string strDownstreamSystem);

        /// <summary>
        /// Returns string-keyed extra arguments for the upstream acquire step, computed from the
        /// same transfer entity and system.
        /// </summary>
        Dictionary<string, object> ExtraArgumentsForUpstreamAcquire(IQueryContext context, DataReference transferEntityRef, ISystemForProducts system);

    }

    public interface IComponentTransferOutputDefinition
    {
        string TransferName { get; }
        string TransferUserDisplayName { get; }
        string TransferDataProviderType { get; }
        /// <summary>
        /// Unlike the input-side methods, which take a query context, this takes a full context
        /// together with the container object the provider is created for.
        /// </summary>
        AbstractTransferDataProvider CreateDataProvider(IFullContext context, DataObjectContainer containerObj);
        bool Enabled { get; }
    }

    public interface IProductAddinPlugin
    {
        IProductDefinition ProductDefinition { get; }
    }

    public interface ISystemForProducts
    {
        string GetDesktopProjectPath(IQueryContext context);
    }
}
