// The field files of this module name Field and GetFormattedAssertion without usings of their own.
global using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
global using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.ISO_IEC_19794_5;
