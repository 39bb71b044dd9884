/*
 * Runs one Get action on the local Capabilities resource of a print queue and hands out the files
 * it returns as streams. Callers set the three Enabled flags, call Execute once, then read. Each
 * enabled flag sends the matching file name as an input parameter. Every read looks up the output
 * item by that same name, ignoring case, and throws if Execute has not run or the item is missing.
 * Dispose releases the result and then the control, after which Execute throws
 * ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Nordeno.BuildProcessor.Resources;
using Nordeno.BuildProcessor.Schemas2016;

namespace Nordeno.BuildProcessor.ClientTools
{
    internal sealed class CapabilitiesQuery : IDisposable
    {
        #region Construction

        public CapabilitiesQuery(Print3d.Queue queue)
        {
            _control = new ResourceControl(queue);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Both fields are nulled after release, so a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_result != null)
            {
                _result.Dispose();
                _result = null;
            }

            if (_control != null)
            {
                _control.Dispose();
                _control = null;
            }
        }

        /// <summary>
        /// The disposed check runs before the repeat check, so a disposed query reports disposal
        /// even if it already ran. The flags are read only here; changing them afterwards does not
        /// alter the request.
        /// </summary>
        public void Execute()
        {
            if (_control == null)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            if (_result != null)
            {
                throw new InvalidOperationException("Query cannot be executed more than once.");
            }

            List<ResourceActionParameter> inputParameters = new List<ResourceActionParameter>();
            if (CapabilitiesEnabled)
            {
                inputParameters.Add(new ResourceActionParameter() { Name = "CapabilitiesFileName", Value = CapabilitiesFileName });
            }
            if (PrivateCapabilitiesEnabled)
            {
                inputParameters.Add(new ResourceActionParameter() { Name = "PrivateCapabilitiesFileName", Value = PrivateCapabilitiesFileName });
            }
            if (MmcfEnabled)
            {
                inputParameters.Add(new ResourceActionParameter() { Name = "MmcfFileName", Value = MmcfFileName });
            }

            var actionOptions = new ResourceActionOptions()
            {
                Action = "Get",
                ResourceName = "Capabilities",
                InputParameters = inputParameters,
                LocalResource = true
            };

            _result = _control.ExecuteAction(actionOptions);
        }

        private void EnsureExecuted()
        {
            if (_result == null)
            {
                throw new InvalidOperationException("Execute query first.");
            }
        }

        private ResourceActionItem GetOutputItem(string itemName)
        {
            EnsureExecuted();

            // If several output items share a name, the first one wins.
            ResourceActionItem item = _result.OutputItems.FirstOrDefault(i => StringComparer.OrdinalIgnoreCase.Equals(i.Name, itemName));

            if (item == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Cannot find '{0}' in the build processor capabilities.", itemName));
            }

            return item;
        }

        /// <summary>
        /// Reading a file whose flag was off throws unless the action returned that item anyway,
        /// because only the output list is searched.
        /// </summary>
        private Stream ReadOutputItem(string itemName)
        {
            return GetOutputItem(itemName).Stream;
        }

        #endregion

        #region Public properties

        public bool CapabilitiesEnabled
        {
            get;
            set;
        }

        public Stream ReadCapabilities()
        {
            return ReadOutputItem(CapabilitiesFileName);
        }

        public bool PrivateCapabilitiesEnabled
        {
            get;
            set;
        }

        public Stream ReadPrivateCapabilities()
        {
            return ReadOutputItem(PrivateCapabilitiesFileName);
        }

        public bool MmcfEnabled
        {
            get;
            set;
        }

        public Stream ReadMmcf()
        {
            return ReadOutputItem(MmcfFileName);
        }

        /// <summary>
        /// This looks up the same item as ReadMmcf, so it has the same preconditions and
        /// exceptions.
        /// </summary>
        public DateTime MmcfTimeModified
        {
            get { return GetOutputItem(MmcfFileName).TimeModified; }
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Each name is both the input parameter value sent with the action and the key used to
        /// find the output item.
        /// </summary>
        private const string CapabilitiesFileName = "Capabilities.xml";
        private const string PrivateCapabilitiesFileName = "PrivateCapabilities.xml";
        private const string MmcfFileName = "Machine.mmcf";

        private ResourceControl _control;
        private ResourceActionResult _result;

        #endregion
    }
}
