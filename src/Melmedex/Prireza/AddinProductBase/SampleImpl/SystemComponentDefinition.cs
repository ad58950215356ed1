/*
 * Describes one component of a product system: its component type, display name, image, edit
 * tooltip, and the lists of transfer input groups and transfer output definitions it offers. The
 * type is fixed at construction and drives IsGeometry, IsSetup and IsSolution. The display name
 * defaults to the type's string form unless a name is passed in. Both lists start empty and are
 * returned by reference, so callers fill them by adding to the returned list.
 */
using System;
using System.Collections.Generic;
using ComponentType= Melmedex.Prireza.AddinProductBase.ComponentType;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Prireza.AddinProductBase.Data;
using Melmedex.Core.Commands;

namespace Melmedex.Prireza.AddinProductBase.SampleImpl
{
    public class SystemComponentDefinition : IProductSystemComponentDefinition
    {
        ComponentType.Type _ct;
        public SystemComponentDefinition(ComponentType.Type ct)
        {
            _ct = ct;
            // The display name is derived from the type through ComponentType.ToTypeString.
            _displayName = ComponentType.ToTypeString(_ct);
        }

        public SystemComponentDefinition(ComponentType.Type ct, string name)
        {
            _ct = ct;
            // The name is used as given, even when it is null. This constructor does not fall back
            // to the type string.
            _displayName = name;
        }


        string _displayName = "";
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public ComponentType.Type Type
        {
            get { return _ct; }           
        }

        string _image = "";
        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }

        /**
         * Helper properties for determining the component's general purpose 
         * type information.
         */
        public bool IsGeometry
        {
            // Because _ct holds one value, at most one of IsGeometry, IsSetup and IsSolution is
            // true. Any other type makes all three false.
            get { return _ct == ComponentType.Type.GEOMETRY; }
        }

        public bool IsSetup
        {
            get { return _ct == ComponentType.Type.SETUP; }
        }

        public bool IsSolution
        {
            get { return _ct == ComponentType.Type.SOLUTION; }
        }

        string _editRequiredTooltip = "";
        public string EditRequiredTooltip
        {
            get { return _editRequiredTooltip; }
            set { _editRequiredTooltip = value; }
        }

        List<IComponentTransferInputDefinitionGroup>  _transferInputGroups = new List<IComponentTransferInputDefinitionGroup>();
        public List<IComponentTransferInputDefinitionGroup> TransferInputDefinitionGroups
        {
            get { return _transferInputGroups; }
        }

        /// <summary>
        /// This list has no setter, so the instance never changes; only its contents do.
        /// </summary>
        List<IComponentTransferOutputDefinition> _transferOutputDefs = new List<IComponentTransferOutputDefinition>();
        public List<IComponentTransferOutputDefinition> TransferOutputDefinitions
        {
            get { return _transferOutputDefs; }
        }

    }
}
