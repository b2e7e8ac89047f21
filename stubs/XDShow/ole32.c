/*
 * Stand-in for the COM activation of Windows' ole32.dll, for Mono on Linux. Built into
 * libole32.so beside the program and found through LD_LIBRARY_PATH.
 *
 * Activator.CreateInstance(Type.GetTypeFromCLSID(clsid)) makes Mono's System.__ComObject call
 * CoCreateInstance from "ole32.dll" (the only function of it that Mono calls there). It is handed
 * to the managed factory that the static constructor of XDShow.Clsid registers, which returns the
 * COM interface of a managed stand-in. Mono aborts the process when CoCreateInstance fails here,
 * so the factory knows every class the program activates.
 *
 * It also holds the pin enumerators that the stand-in filters hand out (IEnumPins). Mono turns an
 * interface pointer of one of its own managed objects back into that bare object, and
 * Marshal.ReleaseComObject, which DShow.FindPin2 calls on the enumerator, refuses a bare object.
 * An enumerator made here is a native COM object, so the caller holds a real COM wrapper.
 */

#include <stdlib.h>
#include <string.h>

#if defined(__i386__)
#define STDMETHOD __attribute__((stdcall))
#else
#define STDMETHOD
#endif

typedef int HRESULT;
typedef struct { unsigned int Data1; unsigned short Data2, Data3; unsigned char Data4[8]; } GUID;

#define S_OK                    ((HRESULT)0)
#define S_FALSE                 ((HRESULT)1)
#define E_NOINTERFACE           ((HRESULT)0x80004002)
#define E_POINTER               ((HRESULT)0x80004003)
#define E_OUTOFMEMORY           ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG     ((HRESULT)0x80040154)

static const GUID IID_IUnknown  = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IEnumPins = { 0x56a86892, 0x0ad4, 0x11ce, { 0xb0, 0x3a, 0x00, 0x20, 0xaf, 0x0b, 0xa7, 0x70 } };

typedef struct IUnknown IUnknown;
typedef struct
{
    HRESULT (STDMETHOD *QueryInterface)(IUnknown *pThis, const GUID *riid, void **ppv);
    unsigned int (STDMETHOD *AddRef)(IUnknown *pThis);
    unsigned int (STDMETHOD *Release)(IUnknown *pThis);
} IUnknownVtbl;
struct IUnknown { const IUnknownVtbl *lpVtbl; };

/* CoCreateInstance */

typedef HRESULT (*PFNCREATEINSTANCE)(const GUID *rclsid, const GUID *riid, void **ppv);
static PFNCREATEINSTANCE s_pfnCreateInstance;

void XDShowSetFactory(PFNCREATEINSTANCE pfnCreateInstance)
{
    s_pfnCreateInstance = pfnCreateInstance;
}

HRESULT STDMETHOD CoCreateInstance(const GUID *rclsid, IUnknown *pUnkOuter, unsigned int dwClsContext,
                                   const GUID *riid, void **ppv)
{
    if (ppv == NULL)
        return E_POINTER;
    *ppv = NULL;
    if (s_pfnCreateInstance == NULL)
        return REGDB_E_CLASSNOTREG;
    return s_pfnCreateInstance(rclsid, riid, ppv);
}

/* IEnumPins over a fixed list of pins */

typedef struct EnumPins EnumPins;
typedef struct
{
    HRESULT (STDMETHOD *QueryInterface)(EnumPins *pThis, const GUID *riid, void **ppv);
    unsigned int (STDMETHOD *AddRef)(EnumPins *pThis);
    unsigned int (STDMETHOD *Release)(EnumPins *pThis);
    HRESULT (STDMETHOD *Next)(EnumPins *pThis, unsigned int cPins, IUnknown **ppPins, unsigned int *pcFetched);
    HRESULT (STDMETHOD *Skip)(EnumPins *pThis, unsigned int cPins);
    HRESULT (STDMETHOD *Reset)(EnumPins *pThis);
    HRESULT (STDMETHOD *Clone)(EnumPins *pThis, EnumPins **ppEnum);
} EnumPinsVtbl;

struct EnumPins
{
    const EnumPinsVtbl *lpVtbl;
    int nRef;
    unsigned int nPos;
    unsigned int nCount;
    IUnknown *apPins[];
};

static const EnumPinsVtbl s_vtblEnumPins;

static EnumPins *NewEnumPins(IUnknown **apPins, unsigned int nCount)
{
    EnumPins *pEnum = malloc(sizeof(EnumPins) + nCount * sizeof(IUnknown *));
    if (pEnum == NULL)
        return NULL;
    pEnum->lpVtbl = &s_vtblEnumPins;
    pEnum->nRef = 1;
    pEnum->nPos = 0;
    pEnum->nCount = nCount;
    memcpy(pEnum->apPins, apPins, nCount * sizeof(IUnknown *));
    return pEnum;
}

static HRESULT STDMETHOD EnumPins_QueryInterface(EnumPins *pThis, const GUID *riid, void **ppv)
{
    if (memcmp(riid, &IID_IUnknown, sizeof(GUID)) != 0 && memcmp(riid, &IID_IEnumPins, sizeof(GUID)) != 0)
    {
        *ppv = NULL;
        return E_NOINTERFACE;
    }
    __sync_add_and_fetch(&pThis->nRef, 1);
    *ppv = pThis;
    return S_OK;
}

static unsigned int STDMETHOD EnumPins_AddRef(EnumPins *pThis)
{
    return __sync_add_and_fetch(&pThis->nRef, 1);
}

static unsigned int STDMETHOD EnumPins_Release(EnumPins *pThis)
{
    int nRef = __sync_sub_and_fetch(&pThis->nRef, 1);
    if (nRef == 0)
    {
        for (unsigned int i = 0; i < pThis->nCount; i++)
            pThis->apPins[i]->lpVtbl->Release(pThis->apPins[i]);
        free(pThis);
    }
    return nRef;
}

static HRESULT STDMETHOD EnumPins_Next(EnumPins *pThis, unsigned int cPins, IUnknown **ppPins, unsigned int *pcFetched)
{
    unsigned int nFetched = 0;
    while (nFetched < cPins && pThis->nPos < pThis->nCount)
    {
        IUnknown *pPin = pThis->apPins[pThis->nPos++];
        pPin->lpVtbl->AddRef(pPin);
        ppPins[nFetched++] = pPin;
    }
    if (pcFetched != NULL)
        *pcFetched = nFetched;
    return nFetched == cPins ? S_OK : S_FALSE;
}

static HRESULT STDMETHOD EnumPins_Skip(EnumPins *pThis, unsigned int cPins)
{
    if (cPins > pThis->nCount - pThis->nPos)
    {
        pThis->nPos = pThis->nCount;
        return S_FALSE;
    }
    pThis->nPos += cPins;
    return S_OK;
}

static HRESULT STDMETHOD EnumPins_Reset(EnumPins *pThis)
{
    pThis->nPos = 0;
    return S_OK;
}

static HRESULT STDMETHOD EnumPins_Clone(EnumPins *pThis, EnumPins **ppEnum)
{
    EnumPins *pEnum = NewEnumPins(pThis->apPins, pThis->nCount);
    *ppEnum = pEnum;
    if (pEnum == NULL)
        return E_OUTOFMEMORY;
    for (unsigned int i = 0; i < pEnum->nCount; i++)
        pEnum->apPins[i]->lpVtbl->AddRef(pEnum->apPins[i]);
    pEnum->nPos = pThis->nPos;
    return S_OK;
}

static const EnumPinsVtbl s_vtblEnumPins =
{
    EnumPins_QueryInterface, EnumPins_AddRef, EnumPins_Release,
    EnumPins_Next, EnumPins_Skip, EnumPins_Reset, EnumPins_Clone
};

/* Makes an enumerator over the given IPin pointers; it takes over one reference of each. */
HRESULT XDShowCreateEnumPins(IUnknown **apPins, int nCount, void **ppEnum)
{
    EnumPins *pEnum = NewEnumPins(apPins, (unsigned int)nCount);
    *ppEnum = pEnum;
    return pEnum != NULL ? S_OK : E_OUTOFMEMORY;
}
