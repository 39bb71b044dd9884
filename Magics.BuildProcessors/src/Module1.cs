/*
 * Connects raw native memory layouts to the managed Print3d library and to Win32 handles. It
 * checks once whether the Print3d assembly can be loaded and caches the answer in the shared field
 * st. It also supplies atomic reference-count helpers, a wrapper around a Win32 event handle, and
 * GCHandle slots that let 8-byte native fields keep managed Driver, Device, Queue,
 * MonitoringBPChanges and Mutex objects reachable. Teardown routines each run a destroy routine
 * and then release memory with a fixed element size. Each GCHandle slot must be filled by an
 * Allocate or Clone call before any Get, Set or Assign call, and the matching Free call zeroes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Print3d;
using std;

internal partial class Module1
{
    /// <summary>
    /// Touching typeof here makes the runtime load Print3d.JobIODescription. If the type is
    /// missing, the exception is raised at this method's call site, where GetBpsStatus can catch
    /// it.
    /// </summary>
    internal static void ProbeJobIODescriptionName()
    {
        Type probedType = typeof(Print3d.JobIODescription);
        string probedName = probedType.Name;
    }

    /// <summary>
    /// This is a separate method so that a type-load failure for Print3d.Queue is thrown when this
    /// method is called, inside the caller's try block, rather than when GetBpsStatus itself is
    /// prepared.
    /// </summary>
    internal static void ProbeQueueName()
    {
        Type probedType = typeof(Print3d.Queue);
        string probedName = probedType.Name;
    }

    /// <summary>
    /// Probes run only while the shared field st is Unknown. Once st holds any other value, later
    /// calls return it without probing again. Queue is probed first, so an assembly that cannot be
    /// loaded at all reports NotInstalled. OutdatedVersion is reported only when Queue resolves but
    /// JobIODescription does not.
    /// </summary>
    internal static BpsStatus GetBpsStatus()
    {
        if (st == BpsStatus.Unknown)
        {
            try
            {
                ProbeQueueName();
                // This inner try separates a missing newer type from a missing assembly. A failure
                // here cannot reach the outer catch, so it is never reported as NotInstalled.
                try
                {
                    ProbeJobIODescriptionName();
                    st = BpsStatus.Available;
                }
                catch (System.Exception)
                {
                    st = BpsStatus.OutdatedVersion;
                }
            }
            catch (System.Exception)
            {
                st = BpsStatus.NotInstalled;
            }
        }
        return st;
    }

    /// <summary>
    /// Returns a fixed limit that does not depend on self, which is never read.
    /// </summary>
    internal static unsafe System.UInt64 GetMaxSizeLimit(cg* self)
    {
        return 9223372036854775806;
    }

    internal static unsafe void DisposeBxty(ci._Bxty* self)
    {
    }

    internal static unsafe void ReleaseCk(ck* self)
    {
    }

    internal static unsafe void ReleaseCkAlt(ck* self)
    {
    }

    /// <summary>
    /// Subtracts _Value from *_Tgt by adding its two's-complement negation, and returns the value
    /// held before the change. For example, _Value 1 becomes 0xFFFFFFFF, and adding it to 5 wraps
    /// to 4, while 5 is returned.
    /// </summary>
    internal static unsafe System.UInt32 AtomicFetchNegate(System.UInt32* _Tgt, System.UInt32 _Value, memory_order _Order)
    {
        System.UInt32 previous;
        // Negating an unsigned 32-bit value wraps instead of overflowing, so every _Value,
        // including 0, maps to a valid addend.
        System.UInt32 negated = (System.UInt32)(-_Value);
        switch (_Order)
        {
            case memory_order.memory_order_relaxed:
                previous = AtomicFetchAddRelaxed(_Tgt, negated);
                break;
            // Consume is handled with the acquire helper, since only four helpers exist. Acq_rel
            // is likewise handled with the sequentially consistent helper below.
            case memory_order.memory_order_consume:
            case memory_order.memory_order_acquire:
                previous = AtomicFetchAddAcquire(_Tgt, negated);
                break;
            case memory_order.memory_order_release:
                previous = AtomicFetchAddRelease(_Tgt, negated);
                break;
            case memory_order.memory_order_acq_rel:
            case memory_order.memory_order_seq_cst:
                previous = AtomicFetchAddSeqCst(_Tgt, negated);
                break;
            // An order outside the enum leaves *_Tgt untouched and reports 0 as the previous
            // value.
            default:
                previous = 0u;
                break;
        }
        return previous;
    }

    /// <summary>
    /// Returns true while references remain after the call and false when no reference is left. The
    /// first four bytes of self are read as a signed count.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean DropRefCount(QtPrivate.RefCount* self)
    {
        // A relaxed load is enough here because this value is only used to pick out the two
        // special counts. The decrement itself decides the result from the atomic return value.
        System.Int32 count = (System.Int32)AtomicLoad((System.UInt32*)self, memory_order.memory_order_relaxed);
        System.Boolean result;
        // A count of 0 is left as is and reported as "nothing left".
        if (count == 0)
        {
            result = false;
            return result;
        }
        // A count of -1 is never decremented and always reports that references remain.
        if (count == -1)
        {
            result = true;
            return result;
        }
        System.Int32 remaining;
        // The test uses the value returned by the atomic subtraction rather than the earlier load,
        // so a concurrent change between the two is still counted. For example, with a previous
        // value of 3, 3-1 is 2, so the method returns true; with a previous value of 1, 1-1 is 0,
        // so it returns false.
        if (AtomicFetchNegate((System.UInt32*)self, 1u, memory_order.memory_order_seq_cst) - 1u == 0)
        {
            remaining = 0;
        }
        else
        {
            remaining = 1;
        }
        result = (System.Byte)remaining != 0;
        return result;
    }

    internal static unsafe void DisposeDm(dm* self)
    {
    }

    /// <summary>
    /// Each Destroy wrapper in this group reinterprets self as the layout that its destroy routine
    /// expects and forwards to it. No size or null check is made here.
    /// </summary>
    internal static unsafe void DestroyEc(dr* self)
    {
        bru((ec*)self);
    }

    internal static unsafe void DestroyEb(ds* self)
    {
        brt((eb*)self);
    }

    internal static unsafe void DestroyDy(dv* self)
    {
        brq((dy*)self);
    }

    internal static unsafe void DestroyDz(du* self)
    {
        brr((dz*)self);
    }

    internal static unsafe void DestroyEa(dt* self)
    {
        brs((ea*)self);
    }

    internal static unsafe void DestroyDx(dw* self)
    {
        brp((dx*)self);
    }

    internal static unsafe void DestroyEcPtr(ec* self)
    {
        bru(self);
    }

    internal static unsafe void DisposeEf(ef* self)
    {
    }

    internal static unsafe void DestroyEd(ed* self)
    {
        bsa((ej*)self);
    }

    internal static unsafe void DestroyEj(ej* self)
    {
        bsa(self);
    }

    /// <summary>
    /// Copies exactly the first 8 bytes of self into result and returns result. The same pattern is
    /// used by the other Copy*Value helpers below.
    /// </summary>
    internal static unsafe em* CopyLongValue(dg* self, em* result)
    {
        *(System.Int64*)result = *(System.Int64*)self;
        return result;
    }

    /// <summary>
    /// Releases _Count nodes of 80 bytes each. Self is not read.
    /// </summary>
    internal static unsafe void DeallocateNodes(eh* self, ek* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements(_Ptr, _Count, 80);
    }

    /// <summary>
    /// The iterator stores only the 8-byte node address. The list pointer is ignored.
    /// </summary>
    internal static unsafe ep* InitNodeIterator(ep* self, ek* _Pnode, en* _Plist)
    {
        *(System.Int64*)self = (System.Int64)_Pnode;
        return self;
    }

    /// <summary>
    /// Runs dmv on the string first, then passes self to delete with size 8, but only when bit 0 of
    /// deleteFlags is set. Self is returned in both cases.
    /// </summary>
    internal static unsafe void* DestroyQString(QString* self, System.UInt32 deleteFlags)
    {
        dmv(self);
        if (0u != (deleteFlags & 1))
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Treats the node storage itself as a QString and assigns t into it through eol.
    /// </summary>
    internal static unsafe void AssignNodeString(dn* self, dn.Node* n, QString* t)
    {
        eol((QString*)n, t);
    }

    /// <summary>
    /// Runs dmv on the node's storage, reinterpreted as a QString. No memory is released here.
    /// </summary>
    internal static unsafe void DestroyNodeString(dn* self, dn.Node* n)
    {
        dmv((QString*)n);
    }

    internal static unsafe void DestroyListData(dq* self, QListData.Data* data)
    {
        dmy(data);
    }

    internal static unsafe void DestroyEs(es* self)
    {
        bwi((et*)self);
    }

    internal static unsafe void DestroyEt(et* self)
    {
        bwi(self);
    }

    /// <summary>
    /// Releases self as one 32-byte element, only when _Dealloc is true. When it is false, the call
    /// does nothing. Each Free*IfOwned method below follows this pattern with its own element size.
    /// </summary>
    internal static unsafe void FreeEuIfOwned(eu* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 32);
        }
    }

    internal static unsafe void FreeEvIfOwned(ev* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 40);
        }
    }

    internal static unsafe void FreeEwIfOwned(ew* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }

    internal static unsafe void FreeExIfOwned(ex* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 32);
        }
    }

    internal static unsafe void FreeEyIfOwned(ey* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }

    internal static unsafe void FreeEzIfOwned(ez* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 32);
        }
    }

    internal static unsafe void FreeFaIfOwned(fa* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }

    internal static unsafe void FreeFbIfOwned(fb* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 32);
        }
    }

    internal static unsafe void FreeFcIfOwned(fc* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }

    internal static unsafe void FreeFdIfOwned(fd* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 32);
        }
    }

    internal static unsafe void FreeFeIfOwned(fe* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 32);
        }
    }

    internal static unsafe void FreeFfIfOwned(ff* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 40);
        }
    }

    internal static unsafe void FreeFgIfOwned(fg* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }

    internal static unsafe void FreeFhIfOwned(fh* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 32);
        }
    }

    internal static unsafe void FreeFjIfOwned(fj* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }

    internal static unsafe void FreeFkIfOwned(fk* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }

    internal static unsafe void FreeFlIfOwned(fl* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }

    /// <summary>
    /// Releases one 80-byte node, the same size that DeallocateNodes uses per node. Self is not
    /// read.
    /// </summary>
    internal static unsafe void DeallocateNodeEi(ei* self, ek* _Pnode)
    {
        DeallocateElements(_Pnode, 1, 80);
    }

    internal static unsafe void delete(void* block, void* place)
    {
    }

    internal static unsafe void DisposeErBxty(er._Bxty* self)
    {
    }

    internal static unsafe void DisposeGx(gx* self)
    {
    }

    /// <summary>
    /// Returns 9223372036854775807, which equals long.MaxValue. Self is never read.
    /// </summary>
    internal static unsafe System.UInt64 GetMaxCountDl(dl* self)
    {
        return 9223372036854775807;
    }

    /// <summary>
    /// Both Hk and Hl end in bye. Hk is first reinterpreted as hl.
    /// </summary>
    internal static unsafe void DestroyHk(hk* self)
    {
        bye((hl*)self);
    }

    internal static unsafe void DestroyHl(hl* self)
    {
        bye(self);
    }

    /// <summary>
    /// These four exception_ptr helpers forward self, and _Rhs where present, to the matching
    /// __ExceptionPtr routine. Copy and Assign return self so calls can be chained.
    /// </summary>
    internal static unsafe void RethrowExceptionPtr(std.exception_ptr* self)
    {
        __ExceptionPtrRethrow(self);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy(self);
    }

    internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrAssign(self, _Rhs);
        return self;
    }

    /// <summary>
    /// The first 8 bytes of the event object hold the Win32 handle, and zero means no handle. The
    /// handle is closed only when it is non-zero, and the stored value is left in place after
    /// closing.
    /// </summary>
    internal static unsafe void CloseSelectionEvent(MachineSelectionCloseEvent* self)
    {
        System.UInt64 eventHandle = (System.UInt64)(*(System.Int64*)self);
        System.Int32 hasHandle;
        if (eventHandle == 0ul)
        {
            hasHandle = 0;
        }
        else
        {
            hasHandle = 1;
        }
        if ((System.Byte)hasHandle != 0)
        {
            CloseHandle(eventHandle);
        }
    }

    /// <summary>
    /// Reports whether a non-zero handle is stored. The handle itself is not queried.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean IsSelectionEventValid(MachineSelectionCloseEvent* self)
    {
        System.Int32 hasHandle;
        if (*(System.Int64*)self == 0)
        {
            hasHandle = 0;
        }
        else
        {
            hasHandle = 1;
        }
        return (System.Byte)hasHandle != 0;
    }

    /// <summary>
    /// With a handle, returns true only when WaitForSingleObject returns 0 (WAIT_OBJECT_0), meaning
    /// the event was signaled within i_time milliseconds. A timeout or a failed wait returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean WaitSelectionEvent(MachineSelectionCloseEvent* self, System.UInt32 i_time)
    {
        System.UInt64 eventHandle = (System.UInt64)(*(System.Int64*)self);
        System.Int32 hasHandle;
        if (eventHandle == 0ul)
        {
            hasHandle = 0;
        }
        else
        {
            hasHandle = 1;
        }
        if ((System.Byte)hasHandle != 0)
        {
            return WaitForSingleObject(eventHandle, i_time) == 0u;
        }
        // Without a handle, the call still blocks for the full i_time and then returns false, so a
        // polling loop keeps its pace even when no event exists.
        Sleep(i_time);
        return false;
    }

    /// <summary>
    /// Unlike the wait and close helpers, this passes the stored value to SetEvent without checking
    /// it for zero.
    /// </summary>
    internal static unsafe void SignalSelectionEvent(MachineSelectionCloseEvent* self)
    {
        SetEvent(*(System.Int64*)self);
    }

    /// <summary>
    /// Passes the stored value to ResetEvent without checking it for zero.
    /// </summary>
    internal static unsafe void ResetSelectionEvent(MachineSelectionCloseEvent* self)
    {
        ResetEvent(*(System.Int64*)self);
    }

    /// <summary>
    /// The first 8 bytes of self hold a pointer to a MachineSelectionCloseEvent. It is destroyed
    /// only when that pointer is non-zero, and self is passed along reinterpreted as hp.
    /// </summary>
    internal static unsafe void DestroyHo(Block8Iota* self)
    {
        System.Int64 eventPtr = *(System.Int64*)self;
        if (eventPtr != 0)
        {
            DestroyHpEvent((hp*)self, (MachineSelectionCloseEvent*)eventPtr);
        }
    }

    /// <summary>
    /// Closes the event's handle if one is stored, then passes the event to delete with size 8,
    /// which matches the single 8-byte handle field the event helpers read. A null _Ptr does
    /// nothing.
    /// </summary>
    internal static unsafe void DestroyHpEvent(hp* self, MachineSelectionCloseEvent* _Ptr)
    {
        if (_Ptr != null)
        {
            System.UInt64 eventHandle = (System.UInt64)(*(System.Int64*)_Ptr);
            System.Int32 hasHandle;
            if (eventHandle == 0ul)
            {
                hasHandle = 0;
            }
            else
            {
                hasHandle = 1;
            }
            if ((System.Byte)hasHandle != 0)
            {
                CloseHandle(eventHandle);
            }
            delete(_Ptr, 8);
        }
    }

    internal static unsafe void DisposeHq(OpaqueBuffer32* self)
    {
        // Reinterprets the 32-byte buffer as an ISAXPersistHelper and hands it to dog.
        dog((ISAXPersistHelper*)self);
    }

    internal static unsafe void DestroyHr(Block24Iota* self)
    {
        cal(self);
    }

    /// <summary>
    /// Returns a fixed count that does not depend on self.
    /// </summary>
    internal static unsafe System.UInt64 GetMaxCountHr(Block24Iota* self)
    {
        return 288230376151711743;
    }

    /// <summary>
    /// Releases _Count Resin elements of 64 bytes each. Self is not read.
    /// </summary>
    internal static unsafe void DeallocateResins(ic* self, PrintConsumptionEstimation.Resin* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements(_Ptr, _Count, 64);
    }

    internal static unsafe PrintConsumptionEstimation.Resin* ResinAddress(PrintConsumptionEstimation.Resin* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DisposePlatformCreator(IPlatformCreator* self)
    {
    }

    /// <summary>
    /// Leaves self unchanged and returns it. Other is not read.
    /// </summary>
    internal static unsafe IPlatformCreator* AssignPlatformCreator(IPlatformCreator* self, IPlatformCreator* other)
    {
        return self;
    }

    internal static unsafe void DisposeProcessorLauncher(IProcessorLauncher* self)
    {
    }

    internal static unsafe IProcessorLauncher* AssignProcessorLauncher(IProcessorLauncher* self, IProcessorLauncher* other)
    {
        return self;
    }

    /// <summary>
    /// The first 8 bytes hold the FILE pointer. It is passed to fclose only when non-zero and is
    /// not cleared afterwards.
    /// </summary>
    internal static unsafe void CloseScopedFile(ScopedFILE* self)
    {
        System.UInt64 file = (System.UInt64)(*(System.Int64*)self);
        if (file != 0)
        {
            fclose(file);
        }
    }

    internal static unsafe MagicsCore.Database* GetDatabaseFromDataSet(MagicsCore.DataSet* ip_data_set)
    {
        return dpa(ip_data_set);
    }

    /// <summary>
    /// Returns the first supported printer whose ModelId matches ip_model_id, or null if none
    /// matches. The using block disposes the enumerator even on the early return.
    /// </summary>
    internal static Printer FindPrinterByModelId(Driver ip_driver, System.Guid ip_model_id)
    {
        using (IEnumerator<Printer> printerEnumerator = ip_driver.GetSupportedPrinters().GetEnumerator())
        {
            while (printerEnumerator.MoveNext())
            {
                Printer supportedPrinter = printerEnumerator.Current;
                // Both GUIDs are compared as strings with case ignored, so "ABC…" and "abc…" forms
                // of the same value match.
                if (string.Compare(supportedPrinter.ModelId.ToString(), ip_model_id.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return supportedPrinter;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The communicator's first 8 bytes are its Impl slot. Init runs ckw on that slot, and destroy
    /// hands it to DestroyKs.
    /// </summary>
    internal static unsafe Print3DCommunicator* InitPrint3DCommunicator(Print3DCommunicator* self)
    {
        ckw((Block8Rho*)self);
        return self;
    }

    internal static unsafe void DestroyPrint3DCommunicator(Print3DCommunicator* self)
    {
        DestroyKs((Block8Rho*)self);
    }

    /// <summary>
    /// True only when cgd, given the Impl pointer stored in the first 8 bytes, reports
    /// ObjectsRetrievalStatus.Completed. Every other status counts as not ready.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean IsCommunicatorReady(Print3DCommunicator* self)
    {
        System.Int32 ready;
        if (cgd(*(System.Int64*)self) != h.ObjectsRetrievalStatus.Completed)
        {
            ready = 0;
        }
        else
        {
            ready = 1;
        }
        return (System.Byte)ready != 0;
    }

    /// <summary>
    /// The next three methods pass the stored Impl pointer and the data set straight to cef, ceg or
    /// ceo.
    /// </summary>
    internal static unsafe Print3DPrinter* GetPrinterForDataSet(Print3DCommunicator* self, MagicsCore.DataSet* ip_data_set)
    {
        return cef(*(System.Int64*)self, ip_data_set);
    }

    internal static unsafe Print3DPrinter* GetPrinterForDataSetAlt(Print3DCommunicator* self, MagicsCore.DataSet* ip_data_set)
    {
        return ceg(*(System.Int64*)self, ip_data_set);
    }

    internal static unsafe void ApplyDataSetToPrinter(Print3DCommunicator* self, MagicsCore.DataSet* ip_data_set)
    {
        ceo(*(System.Int64*)self, ip_data_set);
    }

    /// <summary>
    /// The data set must pass cky or ckz before the communicator is consulted. A data set that
    /// fails both returns false without calling cef.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean HasPrinterForDataSet(Print3DCommunicator* self, MagicsCore.DataSet* ip_data_set)
    {
        if (!cky(ip_data_set) && !ckz(ip_data_set))
        {
            return false;
        }
        Print3DPrinter* printer;
        System.Int32 found;
        // The && short-circuits, so dqo, cdn and dkf run only when cef found a printer. Both
        // lookups must give a non-null result for the method to return true.
        if ((printer = cef(*(System.Int64*)self, ip_data_set)) != null
            && dkf(cdn(self, dqo(printer))) != null)
        {
            found = 1;
        }
        else
        {
            found = 0;
        }
        return (System.Byte)found != 0;
    }

    /// <summary>
    /// Always returns true. None of the three arguments is read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean CanProcessorHandle(Print3DCommunicator* self, MagicsCore.DataSet* ip_data_set, _GUID* i_processor_id)
    {
        return true;
    }

    internal static unsafe void DestroyJt(Block16Delta* self)
    {
        cfu((kn*)self);
    }

    internal static unsafe jd* CopyJzValue(jz* self, jd* result)
    {
        *(System.Int64*)result = *(System.Int64*)self;
        return result;
    }

    internal static unsafe je* CopyKbValue(kb* self, je* result)
    {
        *(System.Int64*)result = *(System.Int64*)self;
        return result;
    }

    /// <summary>
    /// The first 8 bytes of each HandleWrapper hold a GCHandle as an IntPtr. Converting a zero
    /// value throws InvalidOperationException, and the cast throws InvalidCastException if the
    /// target is not a Device. A null target is returned as null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Device GetDeviceFromHandle(HandleWrapperB* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (Print3d.Device)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Driver GetDriverFromHandle(HandleWrapperC* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (Print3d.Driver)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Driver GetDriverFromHandleAlt(HandleWrapperC* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (Print3d.Driver)handle.Target;
    }

    /// <summary>
    /// Frees the GCHandle and zeroes the slot. After this, any Get or Assign call on the same
    /// wrapper fails on the zero value until a new handle is allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDriverHandle(HandleWrapperC* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(System.Int64*)self = 0;
    }

    /// <summary>
    /// Allocates a second, independent GCHandle to the same Driver as r. Self and r must each be
    /// freed separately, and freeing one leaves the other valid.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe HandleWrapperC* CloneDriverHandle(HandleWrapperC* self, HandleWrapperC* r)
    {
        IntPtr sourcePtr = new IntPtr(*(System.Int64*)r);
        GCHandle source = (GCHandle)sourcePtr;
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(source.Target);
        *(System.Int64*)self = (System.Int64)handlePtr;
        return self;
    }

    internal static unsafe jf* CopyKjValue(kj* self, jf* result)
    {
        *(System.Int64*)result = *(System.Int64*)self;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe MonitoringBPChanges GetBPChangesFromHandle(HandleWrapperA* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (MonitoringBPChanges)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe MonitoringBPChanges GetBPChangesFromHandleAlt(HandleWrapperA* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (MonitoringBPChanges)handle.Target;
    }

    /// <summary>
    /// Retargets the handle that self already holds, without allocating a new one. Self must have
    /// been filled by an Allocate or Clone call first.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe HandleWrapperA* SetBPChangesHandle(HandleWrapperA* self, MonitoringBPChanges t)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = t;
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeBPChangesHandle(HandleWrapperA* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(System.Int64*)self = 0;
    }

    /// <summary>
    /// Creates a handle whose target is null, so the slot is valid for a later SetBPChangesHandle
    /// call. A Get call before that returns null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe HandleWrapperA* AllocateEmptyBPChangesHandle(HandleWrapperA* self)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(System.Int64*)self = (System.Int64)handlePtr;
        return self;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Queue GetQueueFromHandle(HandleWrapperG* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (Print3d.Queue)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Queue GetQueueFromHandleAlt(HandleWrapperG* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (Print3d.Queue)handle.Target;
    }

    /// <summary>
    /// Copies r's Queue into the handle self already holds. No new handle is allocated, so self
    /// must already be initialized.
    /// </summary>
    internal static unsafe HandleWrapperG* AssignQueueHandle(HandleWrapperG* self, HandleWrapperG* r)
    {
        Queue queue = GetQueueFromHandleAlt(r);
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = queue;
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeQueueHandle(HandleWrapperG* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(System.Int64*)self = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe HandleWrapperG* CloneQueueHandle(HandleWrapperG* self, HandleWrapperG* r)
    {
        IntPtr sourcePtr = new IntPtr(*(System.Int64*)r);
        GCHandle source = (GCHandle)sourcePtr;
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(source.Target);
        *(System.Int64*)self = (System.Int64)handlePtr;
        return self;
    }

    /// <summary>
    /// GCHandle.Alloc with the default Normal type keeps t alive until FreeQueueHandle runs. The
    /// Allocate*Handle methods for Device and Driver follow the same pattern.
    /// </summary>
    internal static unsafe HandleWrapperG* AllocateQueueHandle(HandleWrapperG* self, Queue t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(System.Int64*)self = (System.Int64)handlePtr;
        return self;
    }

    internal static unsafe void DestroyKq(Block24Omicron* self)
    {
        cia(self);
    }

    /// <summary>
    /// When the 8-byte slot holds a non-zero pointer, the feature is first run through ckt and then
    /// passed to delete with size 32. The slot itself is not cleared.
    /// </summary>
    internal static unsafe void DestroyKr(Block8Gamma* self)
    {
        BaseplateFeature.lx* feature;
        System.Int64 value = *(System.Int64*)self;
        if (value != 0)
        {
            feature = (BaseplateFeature.lx*)value;
            ckt(feature);
            delete(feature, 32);
        }
    }

    /// <summary>
    /// Runs cee on the Impl and then passes it to delete with size 56. A zero slot does nothing, so
    /// destroying a communicator whose Impl slot was never set is harmless.
    /// </summary>
    internal static unsafe void DestroyKs(Block8Rho* self)
    {
        Print3DCommunicator.Impl* impl;
        System.Int64 value = *(System.Int64*)self;
        if (value != 0)
        {
            impl = (Print3DCommunicator.Impl*)value;
            cee(impl);
            delete(impl, 56);
        }
    }

    internal static unsafe void DestroyJp(Block24Mu* self)
    {
        cic(self);
    }

    internal static unsafe it* CopyJlValue(Block24Theta* self, it* result)
    {
        *(System.Int64*)result = *(System.Int64*)self;
        return result;
    }

    internal static unsafe void DestroyJl(Block24Theta* self)
    {
        cii(self);
    }

    /// <summary>
    /// Destroys the communicator's Impl through DestroyKs first, then passes the 8-byte
    /// communicator itself to delete. Doing these in the other order would lose the Impl pointer
    /// before it is released.
    /// </summary>
    internal static unsafe void DestroyJm(Block8Pi* self)
    {
        Print3DCommunicator* communicator;
        System.Int64 value = *(System.Int64*)self;
        if (value != 0)
        {
            communicator = (Print3DCommunicator*)value;
            if (communicator != null)
            {
                DestroyKs((Block8Rho*)communicator);
                delete(communicator, 8);
            }
        }
    }

    internal static unsafe void DestroyKt(Block24Delta* self)
    {
        cio(self);
    }

    /// <summary>
    /// The new pointer is stored before the old object is destroyed. _Ptr must differ from the
    /// pointer already held, because the previous object is always passed to dpw and delete.
    /// </summary>
    internal static unsafe void ReplaceCustomImagesInfo(Block8Epsilon* self, CustomImagesInfo* _Ptr)
    {
        CustomImagesInfo* previous;
        previous = (CustomImagesInfo*)*(System.Int64*)self;
        *(System.Int64*)self = (System.Int64)_Ptr;
        if (previous != null)
        {
            dpw(previous);
            delete(previous, 32);
        }
    }

    /// <summary>
    /// Runs dpw and then delete with size 32 on the held object when the slot is non-zero. The slot
    /// keeps its old value afterwards.
    /// </summary>
    internal static unsafe void DestroyCustomImagesInfo(Block8Epsilon* self)
    {
        CustomImagesInfo* info;
        System.Int64 value = *(System.Int64*)self;
        if (value != 0)
        {
            info = (CustomImagesInfo*)value;
            dpw(info);
            delete(info, 32);
        }
    }

    internal static unsafe void DestroyKu(Block24Kappa* self)
    {
        ciq(self);
    }

    internal static unsafe void DestroyKv(Block24Zeta* self)
    {
        cir(self);
    }

    /// <summary>
    /// The next three wrappers reinterpret self as jz, kb or kj, the same layouts the Copy*Value
    /// helpers read, and forward it to its chj, chk or chq routine.
    /// </summary>
    internal static unsafe void DestroyKd(kd* self)
    {
        chj((jz*)self);
    }

    internal static unsafe void DestroyKg(Block16Alpha* self)
    {
        chk((kb*)self);
    }

    internal static unsafe void DestroyKo(Block16Beta* self)
    {
        chq((kj*)self);
    }

    /// <summary>
    /// Retargets self's existing handle to r's Device. This is the same precondition as for the
    /// Queue assignment: self must already hold an allocated handle.
    /// </summary>
    internal static unsafe HandleWrapperB* AssignDeviceHandle(HandleWrapperB* self, HandleWrapperB* r)
    {
        Device device = GetDeviceFromHandleAlt(r);
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = device;
        return self;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeDeviceHandle(HandleWrapperB* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(System.Int64*)self = 0;
    }

    internal static unsafe HandleWrapperB* AllocateDeviceHandle(HandleWrapperB* self, Device t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(System.Int64*)self = (System.Int64)handlePtr;
        return self;
    }

    /// <summary>
    /// Retargets self's existing handle to r's Driver. No handle is allocated or freed here.
    /// </summary>
    internal static unsafe HandleWrapperC* AssignDriverHandle(HandleWrapperC* self, HandleWrapperC* r)
    {
        Driver driver = GetDriverFromHandleAlt(r);
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = driver;
        return self;
    }

    internal static unsafe HandleWrapperC* AllocateDriverHandle(HandleWrapperC* self, Driver t)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(t);
        *(System.Int64*)self = (System.Int64)handlePtr;
        return self;
    }

    internal static unsafe iy* CopyKjToIy(kj* self, iy* result)
    {
        *(System.Int64*)result = *(System.Int64*)self;
        return result;
    }

    /// <summary>
    /// The Cast helpers reinterpret the pointer without changing its address.
    /// </summary>
    internal static unsafe ln* CastLm(lm* self)
    {
        return (ln*)self;
    }

    /// <summary>
    /// The first 8 bytes of self hold the block pointer, and one 72-byte element at that address is
    /// released. The DeallocateKz, Ld and Ll helpers use the same pattern with 56-byte elements.
    /// </summary>
    internal static unsafe void DeallocateLs(ls* self)
    {
        DeallocateElements((void*)*(System.Int64*)self, 1, 72);
    }

    /// <summary>
    /// Reads the Mutex held by the GCHandle in the first 8 bytes. A zeroed slot, left by
    /// FreeMutexHandle, throws on conversion.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Threading.Mutex GetMutexFromHandle(lu* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (System.Threading.Mutex)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeMutexHandle(lu* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(System.Int64*)self = 0;
    }

    /// <summary>
    /// Stores only the element address. The vector pointer is not used.
    /// </summary>
    internal static unsafe it* InitProcessorIterator(it* self, Print3DProcessor* _Parg, _Container_base0* _Pvector)
    {
        *(System.Int64*)self = (System.Int64)_Parg;
        return self;
    }

    internal static unsafe lv* CastLw(lw* self)
    {
        return (lv*)self;
    }

    internal static unsafe void DeallocateLn(ln* self, Block16Sigma* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 16);
    }

    /// <summary>
    /// Each Print3DProcessor element occupies 104 bytes, so _Count elements span _Count * 104
    /// bytes.
    /// </summary>
    internal static unsafe void DeallocateProcessors(lv* self, Print3DProcessor* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 104);
    }

    /// <summary>
    /// Equality is decided entirely by dpx. Self is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe System.Boolean CompareGuids(el* self, _GUID* _Left, _GUID* _Right)
    {
        return dpx(_Left, _Right);
    }

    internal static unsafe void DeallocateKz(kz* self)
    {
        DeallocateElements((void*)*(System.Int64*)self, 1, 56u);
    }

    internal static unsafe void DeallocateLd(ld* self)
    {
        DeallocateElements((void*)*(System.Int64*)self, 1, 56u);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Device GetDeviceFromHandleAlt(HandleWrapperB* self)
    {
        IntPtr handlePtr = new IntPtr(*(System.Int64*)self);
        GCHandle handle = (GCHandle)handlePtr;
        return (Print3d.Device)handle.Target;
    }

    internal static unsafe ly* CastLg(lg* self)
    {
        return (ly*)self;
    }

    internal static unsafe void DeallocateLl(ll* self)
    {
        DeallocateElements((void*)*(System.Int64*)self, 1, 56);
    }

    internal static unsafe lz* CastLo(lo* self)
    {
        return (lz*)self;
    }

    internal static unsafe void RangeAssignBytes(Block24Omicron* self, byte* _First, byte* _Last)
    {
    }

    /// <summary>
    /// Byte elements are released with a size of 1, so _Count equals the byte length.
    /// </summary>
    internal static unsafe void DeallocateLy(ly* self, byte* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 1);
    }

    internal static unsafe void DeallocateMa(ma* self, cg* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 32);
    }

    internal static unsafe void RangeAssignParts(Block24Zeta* self, MagicsCore.Part** _First, MagicsCore.Part** _Last)
    {
    }

    /// <summary>
    /// Each element is an 8-byte Part pointer. Only the array is released, not the parts it points
    /// to.
    /// </summary>
    internal static unsafe void DeallocateParts(lz* self, MagicsCore.Part** _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 8);
    }

    /// <summary>
    /// Like InitNodeIterator, each of these stores only the node address and ignores the list
    /// pointer.
    /// </summary>
    internal static unsafe kw* InitKwIterator(kw* self, kx* _Pnode, ky* _Plist)
    {
        *(System.Int64*)self = (System.Int64)_Pnode;
        return self;
    }

    internal static unsafe la* InitLaIterator(la* self, lb* _Pnode, lc* _Plist)
    {
        *(System.Int64*)self = (System.Int64)_Pnode;
        return self;
    }

    internal static unsafe li* InitLiIterator(li* self, lj* _Pnode, lk* _Plist)
    {
        *(System.Int64*)self = (System.Int64)_Pnode;
        return self;
    }

    internal static unsafe lp* InitLpIterator(lp* self, lq* _Pnode, lr* _Plist)
    {
        *(System.Int64*)self = (System.Int64)_Pnode;
        return self;
    }

    /// <summary>
    /// These node pools are released with _Count elements of 72 or 56 bytes. The sizes match the
    /// single-node releases of ls, kz, ld and ll above.
    /// </summary>
    internal static unsafe void DeallocateMb(mb* self, lq* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 72);
    }

    internal static unsafe void DeallocateMc(mc* self, kx* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 56);
    }

    internal static unsafe void DeallocateMd(md* self, lb* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 56);
    }

    internal static unsafe void DeallocateMe(me* self, lj* _Ptr, System.UInt64 _Count)
    {
        DeallocateElements((void*)_Ptr, _Count, 56);
    }

    internal static unsafe Block16Sigma* CastJx(Block16Sigma* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe Print3DProcessor* ProcessorAddress(Print3DProcessor* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyPartRange(MagicsCore.Part** _First, MagicsCore.Part** _Last, lz* _Al)
    {
    }

    /// <summary>
    /// Both property-value wrappers reinterpret self as IPropertyValue and forward it to dpj.
    /// </summary>
    internal static unsafe void DisposePropertyValueMv(MagicsCore.mv* self)
    {
        dpj((MagicsCore.IPropertyValue*)self);
    }

    internal static unsafe void DisposePropertyValueMw(MagicsCore.mw* self)
    {
        dpj((MagicsCore.IPropertyValue*)self);
    }

    /// <summary>
    /// Always returns null, whatever the buffer holds. The Alt variant below does the same.
    /// </summary>
    internal static unsafe IPersistentPropertyPolymorphicValue* GetNullPolymorphicValue(OpaqueBuffer56* self)
    {
        return null;
    }

    internal static unsafe IPersistentPropertyPolymorphicValue* GetNullPolymorphicValueAlt(OpaqueBuffer56* self)
    {
        return null;
    }

    internal static unsafe void DisposeJcContainer(MagicsCore.jc* self)
    {
    }

    internal static unsafe void DisposeJcIterator(MagicsCore.jc.iterator* self)
    {
    }

    internal static unsafe void DisposeNbContainer(MagicsCore.nb* self)
    {
    }

    internal static unsafe void DisposeNbIterator(MagicsCore.nb.iterator* self)
    {
    }

    /// <summary>
    /// Releases one 48-byte element only when _Dealloc is true.
    /// </summary>
    internal static unsafe void FreeNcIfOwned(nc* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 48);
        }
    }

    /// <summary>
    /// Releases one 24-byte element only when _Dealloc is true.
    /// </summary>
    internal static unsafe void FreeNdIfOwned(nd* self, [MarshalAs(UnmanagedType.U1)] System.Boolean _Dealloc)
    {
        if (_Dealloc)
        {
            DeallocateElements(self, 1, 24);
        }
    }
}
