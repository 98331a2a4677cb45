/*
 * Links native records to managed objects. An Alloc helper takes a normal, unpinned GCHandle on a
 * managed object (engine, delegate, callback, stream, page set and the like) and writes the
 * handle's value into the record's leading slot. A Get helper reads that slot back and casts the
 * handle's Target, and a Set helper retargets a handle that is already allocated. A Free helper
 * releases the handle and zeroes the slot. AllocEmpty helpers start a handle with a null target
 * that a Set helper fills later, so a slot is allocated, optionally set, read, then freed. The
 * PlacementNew overloads return the given address unchanged, and a few helpers pass exception_ptr
 * work to extern routines or copy iterator words directly.
 */
using std;
using IDRSNET;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Extern entry that ReleaseExceptionPtr passes its exception_ptr address to, with no managed
	/// work before or after the call.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// Extern with no managed body; the three-argument delete further down is a separate managed
	/// overload whose body is empty.
	/// </summary>
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void delete(void* p0, ulong p1);

	/// <summary>
	/// Extern used by CopyExceptionPtr, which passes the destination t first and _Rhs second.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Each PlacementNew overload ignores the size, and the tag type only chooses the overload. It
	/// returns _Where as given, so construction happens in storage the caller already owns and
	/// nothing is allocated. A null _Where comes back as null.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, fv.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void ReleaseExceptionPtr(exception_ptr* t)
	{
		// t goes straight to the extern without a null check, so the caller must pass a valid
		// exception_ptr address.
		__ExceptionPtrDestroy(t);
	}

	[SpecialName]
	internal unsafe static exception_ptr* CopyExceptionPtr(exception_ptr* t, exception_ptr* _Rhs)
	{
		// Copies _Rhs into t, then returns t so the call can be used the way an assignment
		// returning its left side is.
		__ExceptionPtrCopy(t, _Rhs);
		return t;
	}

	/// <summary>
	/// Sets the iterator's first 8 bytes from the container's first 8 bytes, or to zero when there
	/// is no container. Example: if the container's leading word holds 0x7F00, the iterator
	/// afterwards holds 0x7F00; passing null leaves it holding 0.
	/// </summary>
	internal unsafe static void ResetIteratorFromContainer(_Iterator_base12* t, _Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(long*)t = *(long*)_Parent;
		}
		else
		{
			*(long*)t = 0;
		}
	}

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, et.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Releases the handle whose value sits in the record's leading bytes, then writes zero there.
	/// The slot is read before it is cleared, and clearing it after Free leaves no stale handle
	/// value for a later reader to convert.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreePreprocessEngineHandle(ModuleRecord* t)
	{
		// The slot's 64-bit value is rebuilt into an IntPtr and converted to a GCHandle, which
		// reverses the ToPointer store done by the matching Alloc helper.
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		// After Free, the engine object no longer gains reachability from this handle, and any
		// other copy of the same handle value no longer refers to a live handle.
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Takes a normal GCHandle on the preprocess engine, stores its value in the record's first
	/// slot and returns the same record pointer. Example: if the handle's value is 0x2A10, the
	/// record holds 0x2A10 until FreePreprocessEngineHandle reads it back and zeroes it. A second
	/// Alloc on the same record overwrites the slot, and the Free helpers only see the latest
	/// value, so each Alloc needs exactly one Free.
	/// </summary>
	internal unsafe static ModuleRecord* AllocPreprocessEngineHandle(ModuleRecord* native, CBarcodeEnginePreprocess t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees a JobRecord slot filled by AllocPreprocessDelegateHandle, using the same read, free
	/// and zero order as the other Free helpers.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreePreprocessDelegateHandle(JobRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Holding the delegate in a normal handle keeps it from being garbage-collected for as long as
	/// the slot stays allocated, even when no other managed reference to it remains.
	/// </summary>
	internal unsafe static JobRecord* AllocPreprocessDelegateHandle(JobRecord* native, PreprocessDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Releases the postprocess engine handle and zeroes the ThreadRecord slot so a later reader
	/// sees 0 rather than a freed handle value.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreePostprocessEngineHandle(ThreadRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Stores a handle to the postprocess engine in the ThreadRecord; it pairs with
	/// FreePostprocessEngineHandle.
	/// </summary>
	internal unsafe static ThreadRecord* AllocPostprocessEngineHandle(ThreadRecord* native, CBarcodeEnginePostprocess t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees the handle stored by AllocPostprocessDelegateHandle and clears the BufferRecord slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreePostprocessDelegateHandle(BufferRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Keeps the PostprocessDelegate reachable through the handle until the BufferRecord slot is
	/// freed.
	/// </summary>
	internal unsafe static BufferRecord* AllocPostprocessDelegateHandle(BufferRecord* native, PostprocessDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Another pass-through placement overload; only the tag type differs from the others.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ck.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ad.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, cp.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Releases the KeyRecord handle and zeroes it; the delegate becomes collectable if nothing
	/// else holds it.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeIsCustomBarcodeTypeSupportedHandle(KeyRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Pins nothing. The delegate may still move in memory, but the handle value written into the
	/// KeyRecord stays the same for the handle's life.
	/// </summary>
	internal unsafe static KeyRecord* AllocIsCustomBarcodeTypeSupportedHandle(KeyRecord* native, IsCustomBarcodeTypeSupportedDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees the PipeRecord slot's handle, reading the slot before zeroing it.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeGetSupportedCustomBarcodeTypesHandle(PipeRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Stores a handle to the GetSupportedCustomBarcodeTypes delegate in the PipeRecord and returns
	/// that record.
	/// </summary>
	internal unsafe static PipeRecord* AllocGetSupportedCustomBarcodeTypesHandle(PipeRecord* native, GetSupportedCustomBarcodeTypesDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Releases the TimerRecord handle and clears the slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeGetSupportedCustomBarcodeTypesCountHandle(TimerRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Puts the count delegate's handle into the TimerRecord slot.
	/// </summary>
	internal unsafe static TimerRecord* AllocGetSupportedCustomBarcodeTypesCountHandle(TimerRecord* native, GetSupportedCustomBarcodeTypesCountDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees the KernelRecord handle, then writes zero.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeIsBarcodeTypeSupportedHandle(KernelRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Keeps the IsBarcodeTypeSupported delegate alive through a handle stored in the KernelRecord.
	/// </summary>
	internal unsafe static KernelRecord* AllocIsBarcodeTypeSupportedHandle(KernelRecord* native, IsBarcodeTypeSupportedDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Releases the ClipRecord handle and clears its slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeGetSupportedBarcodeTypesHandle(ClipRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Writes the GetSupportedBarcodeTypes delegate's handle into the ClipRecord slot.
	/// </summary>
	internal unsafe static ClipRecord* AllocGetSupportedBarcodeTypesHandle(ClipRecord* native, GetSupportedBarcodeTypesDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees and zeroes the CursorRecord slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeGetSupportedBarcodeTypesCountHandle(CursorRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Records the count delegate's handle in the CursorRecord slot.
	/// </summary>
	internal unsafe static CursorRecord* AllocGetSupportedBarcodeTypesCountHandle(CursorRecord* native, GetSupportedBarcodeTypesCountDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Releases the ColorRecord handle and zeroes it.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeGetSupportedCapabilitiesHandle(ColorRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Stores the capabilities delegate's handle in the ColorRecord slot.
	/// </summary>
	internal unsafe static ColorRecord* AllocGetSupportedCapabilitiesHandle(ColorRecord* native, GetSupportedCapabilitiesDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees the ValueRecord handle and clears the slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeProcessImageHandle(ValueRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Keeps the ProcessImage delegate reachable through the ValueRecord slot until it is freed.
	/// </summary>
	internal unsafe static ValueRecord* AllocProcessImageHandle(ValueRecord* native, ProcessImageDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Releases the WriteRecord handle, then zeroes the slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeSessionSetParametersHandle(WriteRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Stores the SessionSetParameters delegate's handle in the WriteRecord.
	/// </summary>
	internal unsafe static WriteRecord* AllocSessionSetParametersHandle(WriteRecord* native, SessionSetParametersDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees and clears the ExitRecord slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeSessionSetBarcodePropertiesHandle(ExitRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Writes the barcode-properties delegate's handle into the ExitRecord.
	/// </summary>
	internal unsafe static ExitRecord* AllocSessionSetBarcodePropertiesHandle(ExitRecord* native, SessionSetBarcodePropertiesDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Releases the YieldRecord handle and zeroes it.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeSessionEnableBarcodeTypeHandle(YieldRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Stores the SessionEnableBarcodeType delegate's handle in the YieldRecord.
	/// </summary>
	internal unsafe static YieldRecord* AllocSessionEnableBarcodeTypeHandle(YieldRecord* native, SessionEnableBarcodeTypeDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees the HandleRecord slot's handle and clears it.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeCloseSessionHandle(HandleRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Keeps the CloseSession delegate alive via the HandleRecord slot.
	/// </summary>
	internal unsafe static HandleRecord* AllocCloseSessionHandle(HandleRecord* native, CloseSessionDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees an ObjectRecord slot. A handle from AllocEmptyPlaceholderHandle has a null target and
	/// is freed the same way as any other.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreePlaceholderHandle(ObjectRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	[SecuritySafeCritical, DebuggerStepThrough]
	internal unsafe static ObjectRecord* AllocEmptyPlaceholderHandle(ObjectRecord* t)
	{
		// GCHandle.Alloc(null) still gives an allocated, non-zero handle, so the slot differs from
		// a freed one (zero) even though it refers to no object.
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	/// <summary>
	/// Releases the QueueRecord handle and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeHasCapabilityHandle(QueueRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Stores the HasCapability delegate's handle in the QueueRecord.
	/// </summary>
	internal unsafe static QueueRecord* AllocHasCapabilityHandle(QueueRecord* native, HasCapabilityDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Frees and clears the StackRecord slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeGetCapabilitiesCountHandle(StackRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Writes the GetCapabilitiesCount delegate's handle into the StackRecord.
	/// </summary>
	internal unsafe static StackRecord* AllocGetCapabilitiesCountHandle(StackRecord* native, GetCapabilitiesCountDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Releases the ContextRecord handle and zeroes it.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeGetBarcodeEngineUniqueIdentifierHandle(ContextRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Stores the identifier delegate's handle in the ContextRecord slot.
	/// </summary>
	internal unsafe static ContextRecord* AllocGetBarcodeEngineUniqueIdentifierHandle(ContextRecord* native, GetBarcodeEngineUniqueIdentifierDelegate t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Reads the slot written by AllocCBarcodeEngineHandle and casts its target. The cast gives
	/// null for a null target and throws InvalidCastException if the handle holds another type. The
	/// handle stays allocated, so the engine can be read repeatedly until FreeCBarcodeEngineHandle
	/// runs.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static CBarcodeEngine GetCBarcodeEngine(ProcessRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		return (CBarcodeEngine)gCHandle.Target;
	}

	/// <summary>
	/// Releases the engine handle; GetCBarcodeEngine must not be called on this record afterwards,
	/// since the slot then holds zero.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeCBarcodeEngineHandle(ProcessRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Stores the engine's handle in the ProcessRecord so GetCBarcodeEngine can recover the same
	/// object from native memory later.
	/// </summary>
	internal unsafe static ProcessRecord* AllocCBarcodeEngineHandle(ProcessRecord* native, CBarcodeEngine t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, dk.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, n.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, cb.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, an.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ef.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, gk.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ci.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, gm.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, fm.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Placement delete for the fm tag. It does nothing because the matching PlacementNew allocated
	/// nothing.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, fm.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, el.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, m.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, co.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, da.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, dd.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, cz.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, f.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ed.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Retargets the handle already in the slot instead of allocating one, so the slot's value does
	/// not change. The slot must already hold an allocated handle, such as one from
	/// AllocEmptyAdvancedBinarizeCallbackHandle. Passing null clears the target without freeing the
	/// handle.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static SocketRecord* SetAdvancedBinarizeCallbackTarget(SocketRecord* native, IAdvancedBinarizeCallback t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Frees the binarize callback handle and zeroes the SocketRecord slot.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeAdvancedBinarizeCallbackHandle(SocketRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Starts the SocketRecord with a handle that has no target; SetAdvancedBinarizeCallbackTarget
	/// supplies the callback later.
	/// </summary>
	[SecuritySafeCritical, DebuggerStepThrough]
	internal unsafe static SocketRecord* AllocEmptyAdvancedBinarizeCallbackHandle(SocketRecord* t)
	{
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, bf.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Returns null while the slot still holds the empty handle, and the callback once a target has
	/// been set.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static IAdvancedBinarizeCallback GetAdvancedBinarizeCallback(SocketRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		return (IAdvancedBinarizeCallback)gCHandle.Target;
	}

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ex.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Same retargeting scheme as the binarize callback, applied to the despeckle callback in a
	/// RouteRecord.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static RouteRecord* SetAdvancedDespeckleCallbackTarget(RouteRecord* native, IAdvancedDespeckleCallback t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Releases the despeckle handle and clears the RouteRecord slot.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeAdvancedDespeckleCallbackHandle(RouteRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Creates the target-less handle that SetAdvancedDespeckleCallbackTarget later fills.
	/// </summary>
	[SecuritySafeCritical, DebuggerStepThrough]
	internal unsafe static RouteRecord* AllocEmptyAdvancedDespeckleCallbackHandle(RouteRecord* t)
	{
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, bl.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Casts the RouteRecord handle's target; null comes back while no callback has been set.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static IAdvancedDespeckleCallback GetAdvancedDespeckleCallback(RouteRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		return (IAdvancedDespeckleCallback)gCHandle.Target;
	}

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ac.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, gq.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ee.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Replacing the Stream target does not dispose the previous stream; the handle simply stops
	/// keeping it reachable.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static SessionRecord* SetStreamTarget(SessionRecord* native, Stream t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Freeing the handle does not call Dispose on the stream it held.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeStreamHandle(SessionRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Gives the SessionRecord an allocated handle with no stream yet, ready for SetStreamTarget.
	/// </summary>
	[DebuggerStepThrough, SecuritySafeCritical]
	internal unsafe static SessionRecord* AllocEmptyStreamHandle(SessionRecord* t)
	{
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	/// <summary>
	/// Points the StreamRecord's existing handle at the page set, keeping the slot value unchanged.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static StreamRecord* SetPageSetTarget(StreamRecord* native, IPageSet t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Releases the page-set handle and zeroes the StreamRecord slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreePageSetHandle(StreamRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Allocates the empty page-set handle that SetPageSetTarget expects to find.
	/// </summary>
	[SecuritySafeCritical, DebuggerStepThrough]
	internal unsafe static StreamRecord* AllocEmptyPageSetHandle(StreamRecord* t)
	{
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	/// <summary>
	/// Reads the RegionRecord handle and casts its target, giving null before
	/// SetDocumentOutputPageTarget has run.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static CDocumentOutputPage GetDocumentOutputPage(RegionRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		return (CDocumentOutputPage)gCHandle.Target;
	}

	/// <summary>
	/// Retargets the RegionRecord handle to the output page without reallocating.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static RegionRecord* SetDocumentOutputPageTarget(RegionRecord* native, CDocumentOutputPage t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Frees the output page handle and clears the slot.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeDocumentOutputPageHandle(RegionRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Creates the target-less RegionRecord handle that the Set and Get helpers above rely on.
	/// </summary>
	[DebuggerStepThrough, SecuritySafeCritical]
	internal unsafe static RegionRecord* AllocEmptyDocumentOutputPageHandle(RegionRecord* t)
	{
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	/// <summary>
	/// Points the ServiceRecord's existing handle at the page queue.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static ServiceRecord* SetPageQueueTarget(ServiceRecord* native, IPageQueue t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Releases the page queue handle and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreePageQueueHandle(ServiceRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Allocates the empty handle that SetPageQueueTarget later fills.
	/// </summary>
	[DebuggerStepThrough, SecuritySafeCritical]
	internal unsafe static ServiceRecord* AllocEmptyPageQueueHandle(ServiceRecord* t)
	{
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	/// <summary>
	/// Retargets the SectionRecord handle to the progress object.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static SectionRecord* SetOutputProgressTarget(SectionRecord* native, COutputProgress t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Frees the progress handle and clears the SectionRecord slot.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeOutputProgressHandle(SectionRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Starts the SectionRecord with an allocated, target-less handle.
	/// </summary>
	[SecuritySafeCritical, DebuggerStepThrough]
	internal unsafe static SectionRecord* AllocEmptyOutputProgressHandle(SectionRecord* t)
	{
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	/// <summary>
	/// Frees a SurfaceRecord handle without looking at its target, so it works whatever object the
	/// handle holds.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeOpaqueHandle(SurfaceRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Retargets the HeapRecord handle to the image plugin, keeping the slot value unchanged.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static HeapRecord* SetBaseImagePluginTarget(HeapRecord* native, CBaseImagePlugin t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Releases the plugin handle and zeroes the HeapRecord slot.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeBaseImagePluginHandle(HeapRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Creates the empty HeapRecord handle that SetBaseImagePluginTarget fills.
	/// </summary>
	[SecuritySafeCritical, DebuggerStepThrough]
	internal unsafe static HeapRecord* AllocEmptyBaseImagePluginHandle(HeapRecord* t)
	{
		nint native = (nint)GCHandle.Alloc(null);
		*(void**)t = native.ToPointer();
		return t;
	}

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, ba.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, eu.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, fc.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, eb.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, bx.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, am.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, bq.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, p.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, bw.__clr_placement_new_t __unnamed002) => _Where;

	internal unsafe static void* PlacementNew(ulong __unnamed000, void* _Where, fw.__clr_placement_new_t __unnamed002) => _Where;

	/// <summary>
	/// Casts the WindowRecord handle's target to the fast reader callback; a wrong type throws
	/// InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static IFastReaderCallback GetFastReaderCallback(WindowRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		return (IFastReaderCallback)gCHandle.Target;
	}

	/// <summary>
	/// Frees the fast reader handle and clears the WindowRecord slot.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeFastReaderCallbackHandle(WindowRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}

	/// <summary>
	/// Unlike the AllocEmpty helpers, this one allocates the handle with its target already set to
	/// the callback.
	/// </summary>
	internal unsafe static WindowRecord* AllocFastReaderCallbackHandle(WindowRecord* native, IFastReaderCallback t)
	{
		nint native2 = (nint)GCHandle.Alloc(t);
		*(void**)native = native2.ToPointer();
		return native;
	}

	/// <summary>
	/// Retargets the FileTimeRecord's existing handle to the decision object; the slot must already
	/// hold an allocated handle.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static FileTimeRecord* SetAdvancedDecisionTarget(FileTimeRecord* native, CAdvancedDecision t)
	{
		nint native2 = new IntPtr(*(long*)native);
		GCHandle gCHandle = (GCHandle)native2;
		gCHandle.Target = t;
		return native;
	}

	/// <summary>
	/// Releases the decision handle, then zeroes the FileTimeRecord slot so no freed handle value
	/// remains there.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeAdvancedDecisionHandle(FileTimeRecord* t)
	{
		nint native = (nint)new IntPtr(*(long*)t);
		GCHandle gCHandle = (GCHandle)native;
		gCHandle.Free();
		*(long*)t = 0;
	}
}
