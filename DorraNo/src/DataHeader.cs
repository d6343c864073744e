/*
 * Stores header items for a DataShare or DataStore as one reserved DataPack item named by
 * HEADER_NAME inside that container. setHeaderData first lets setInternalData add a
 * code-description item when the container's CodeDescription differs from DataPack.CODE_DESC. It
 * then stores the pack only if the header holds items. getHeaderData reverses this after loading:
 * it wraps the stored pack in a new DataHeader, restores CodeDescription and removes both the
 * internal item and the reserved item, so neither appears among the ordinary data. Included
 * records whether the reserved item is currently in the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorraNo
{
    public class DataHeader
    {
        /// <summary>
        /// Reserved item names. getHeaderData and delHeaderData look the items up by these exact
        /// strings.
        /// </summary>
        private static readonly string HEADER_NAME = "@@ELLEVO@hEaDeR@@";
        private static readonly string CODEDESC_NAME = "@@Code@Description@@";

        internal bool Included { get; set; } = false;

        /// <summary>
        /// _parent is typed DataPack but holds the DataShare or DataStore resolved last. The
        /// as-casts in the methods pick the matching kind and give null for the other kind.
        /// </summary>
        private DataPack _pack = null;
        private DataPack _parent = null;

        public DataHeader (DataPack dataPack = null)
        {
            _pack = dataPack;
            if (_pack == null)
                _pack = new DataPack (0);
        }

        public DataHeader (DataShare parent, DataPack dataPack = null)
        {
            _parent = parent;
            _pack = dataPack;
            if (_pack == null)
                _pack = new DataPack (0);
        }

        /// <summary>
        /// A null argument falls back to _parent. setInternalData runs before the HasData test, so
        /// a non-default CodeDescription on its own makes the header non-empty and gets it stored.
        /// With no header items and the default description, nothing is written and Included is
        /// left as it was.
        /// </summary>
        internal DataHeader setHeaderData (DataShare dataShare)
        {
            if (dataShare == null)
                dataShare = _parent as DataShare;
            
            if (dataShare == null) {
                DorraNo.Data.LastError = "Unable to add Header Data to the DataShare. " +
                    "The supplied DataShare is null";
                return null;
            }

            _parent = dataShare;

            dataShare.DataHeader = setInternalData (dataShare);

            if (!dataShare.DataHeader.HasData)
                return dataShare.DataHeader;

            _pack.CodeDescription = dataShare.CodeDescription;

            dataShare.AddOrSet (HEADER_NAME, _pack);

            dataShare.DataHeader.Included = true;

            return dataShare.DataHeader;
        }

        /// <summary>
        /// Mirrors the DataShare overload step for step, so a change to one calls for the same
        /// change in the other.
        /// </summary>
        internal DataHeader setHeaderData (DataStore dataStore)
        {
            if (dataStore == null)
                dataStore = _parent as DataStore;
            
            if (dataStore == null) {
                DorraNo.Data.LastError = "Unable to add Header Data to the DataStore. " +
                    "The supplied DataStore is null";
                return null;
            }

            _parent = dataStore;

            dataStore.DataHeader = setInternalData (dataStore);

            if (!dataStore.DataHeader.HasData)
                return dataStore.DataHeader;

            _pack.CodeDescription = dataStore.CodeDescription;

            dataStore.AddOrSet (HEADER_NAME, _pack);

            dataStore.DataHeader.Included = true;

            return dataStore.DataHeader;
        }

        /// <summary>
        /// Runs without an instance because a freshly loaded container must have its DataHeader
        /// rebuilt from the stored pack. When there is no reserved item, the container's existing
        /// DataHeader is returned unchanged, and that may be null.
        /// </summary>
        internal static DataHeader getHeaderData (DataShare dataShare)
        {
            if (dataShare == null) {
                DorraNo.Data.LastError = "Unable to get a DataHeader from the DataShare. " +
                    "The supplied DataShare is null";
                return null;
            }

            DataPack dataPack = dataShare.GetDatapack (HEADER_NAME);
            
            if (dataPack != null) {
                dataShare.DataHeader = new DataHeader (dataPack);
                // The container is passed in explicitly because a header built with this
                // constructor has no _parent to fall back on.
                dataShare.DataHeader.getInternalData (dataShare);
                // Removing the reserved item after reading keeps it out of the container's
                // ordinary items. Included false records that it is no longer there.
                dataShare.Remove (HEADER_NAME);
                dataShare.DataHeader.Included = false;
            }

            return dataShare.DataHeader;
        }

        internal static DataHeader getHeaderData (DataStore dataStore)
        {
            if (dataStore == null) {
                DorraNo.Data.LastError = "Unable to get a DataHeader from the DataStore. " +
                    "The supplied DataStore is null";
                return null;
            }

            DataPack dataPack = dataStore.GetDatapack (HEADER_NAME);
            
            if (dataPack != null) {
                dataStore.DataHeader = new DataHeader (dataPack);
                dataStore.DataHeader.getInternalData (dataStore);
                dataStore.Remove (HEADER_NAME);
                dataStore.DataHeader.Included = false;
            }

            return dataStore.DataHeader;
        }

        /// <summary>
        /// Acts only when the reserved item is present. It strips the code-description item from
        /// the current header's pack and removes the reserved item, leaving the caller's own header
        /// items in the DataHeader.
        /// </summary>
        internal void delHeaderData (DataShare dataShare)
        {
            if (dataShare == null)
                dataShare = _parent as DataShare;
            
            if (dataShare == null) {
                DorraNo.Data.LastError = "Unable to delete a DataHeader from the DataShare. " +
                    "The supplied DataShare is null";
                return;
            }

            if (dataShare.Exists (HEADER_NAME)) {
                dataShare.DataHeader = delInternalData (dataShare.DataHeader);
                dataShare.Remove (HEADER_NAME);
                dataShare.DataHeader.Included = false;
            }
        }

        internal void delHeaderData (DataStore dataStore)
        {
            if (dataStore == null)
                dataStore = _parent as DataStore;
            
            if (dataStore == null) {
                DorraNo.Data.LastError = "Unable to delete a DataHeader from the DataStore. " +
                    "The supplied DataStore is null";
                return;
            }

            if (dataStore.Exists (HEADER_NAME)) {
                dataStore.DataHeader = delInternalData (dataStore.DataHeader);
                dataStore.Remove (HEADER_NAME);
                dataStore.DataHeader.Included = false;
            }
        }

        /// <summary>
        /// Adds the CODEDESC_NAME item to the container's current header pack and returns that
        /// header, so setHeaderData can assign it back. A description equal to the default adds
        /// nothing.
        /// </summary>
        private DataHeader setInternalData (DataShare dataShare)
        {
            if (dataShare == null)
                dataShare = _parent as DataShare;
            
            if (dataShare == null) {
                DorraNo.Data.LastError = "Unable to add Internal Header Data to the DataShare. " +
                    "The supplied DataShare is null";
                return null;
            }

            if (!dataShare.CodeDescription.Equals (DataPack.CODE_DESC))
            {
                dataShare.DataHeader.Data.Add (
                    new DataItem (
                        dataShare.CodeDescription,
                        CODEDESC_NAME,
                        null
                    ),
                    false
                );
            }

            return dataShare.DataHeader;
        }

        private DataHeader setInternalData (DataStore dataStore)
        {
            if (dataStore == null)
                dataStore = _parent as DataStore;
            
            if (dataStore == null) {
                DorraNo.Data.LastError = "Unable to add Internal Header Data to the DataStore. " +
                    "The supplied DataStore is null";
                return null;
            }

            if (!dataStore.CodeDescription.Equals (DataPack.CODE_DESC))
            {
                dataStore.DataHeader.Data.Add (
                    new DataItem (
                        dataStore.CodeDescription,
                        CODEDESC_NAME,
                        null
                    ),
                    false
                );
            }

            return dataStore.DataHeader;
        }

        /// <summary>
        /// Moves the stored code description back onto the container and deletes the item, so the
        /// header Data then holds only the caller's items. If the item is absent, CodeDescription
        /// keeps its current value.
        /// </summary>
        private void getInternalData (DataShare dataShare)
        {
            if (dataShare == null)
                dataShare = _parent as DataShare;
            
            if (dataShare == null) {
                DorraNo.Data.LastError = "Unable to get the Internal Header Data from the DataShare. " +
                    "The supplied DataShare is null";
                return;
            }

            if (dataShare.DataHeader.Data != null) {
                DataItem item = dataShare.DataHeader.Data.GetItem (CODEDESC_NAME);
                if (item != null) {
                    dataShare.CodeDescription = item.StringValue;
                    dataShare.DataHeader.Data.Remove (CODEDESC_NAME);
                }
            }
        }

        private void getInternalData (DataStore dataStore)
        {
            if (dataStore == null)
                dataStore = _parent as DataStore;
            
            if (dataStore == null) {
                DorraNo.Data.LastError = "Unable to get the Internal Header Data from the DataStore. " +
                    "The supplied DataStore is null";
                return;
            }

            if (dataStore.DataHeader.Data != null) {
                DataItem item = dataStore.DataHeader.Data.GetItem (CODEDESC_NAME);
                if (item != null) {
                    dataStore.CodeDescription = item.StringValue;
                    dataStore.DataHeader.Data.Remove (CODEDESC_NAME);
                }
            }
        }

        /// <summary>
        /// Works on whatever header is passed in. If the item is missing, the header is left
        /// untouched.
        /// </summary>
        private DataHeader delInternalData (DataHeader dataHeader)
        {
            if (dataHeader.Data != null) {
                if (dataHeader.Data.Exists (CODEDESC_NAME)) {
                    dataHeader.Data.Remove (CODEDESC_NAME);
                }
            }

            return dataHeader;
        }

        public DataPack Data
        {
            get {
                return _pack;
            }
            set {
                _pack = value;
            }
        }

        /// <summary>
        /// setHeaderData skips storing the header when this is false.
        /// </summary>
        internal bool HasData
        {
            get {
                return (_pack.ItemCount > 0);
            }
        }
    }

}
