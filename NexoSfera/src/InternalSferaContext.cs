/*
 * Context handed to SferaRunner delegates, tied to one AssemblyResolver and one operator id.
 * PodajObiektTypu and Result go to the resolver, so contexts from one resolver share its handle
 * and its SQL connection. GetErrors turns a business object's validation state into
 * InternalErrorInfo entries, with severity taken from the validation metadata store. The Create
 * methods wrap the static factories of Result.
 */
using InsERT.Moria.API;
using InsERT.Mox.BusinessObjects;
using InsERT.Mox.DataAccess;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace NexoSfera
{
    internal class InternalSferaContext : MarshalByRefObject, ISferaContext
    {
        private readonly AssemblyResolver resolver;
        private readonly Guid operatorId;

        public Guid OperatorId => operatorId;

        public InternalSferaContext(AssemblyResolver newResolver, Guid newOperatorId)
        {
            resolver = newResolver;
            operatorId = newOperatorId;
        }

        /// <summary>
        /// This is an iterator, so nothing runs until enumeration starts. Casting ob to
        /// IGetDataDomain or IBusinessObject then throws if ob is neither. Each traversed node with
        /// errors is collected once, since the HashSet drops a node reached twice.
        /// </summary>
        public IEnumerable<IErrorInfo> GetErrors(IObiektBiznesowy ob)
        {
            var meta = this.PodajObiektTypu<IValidationMetadataStore>();
            HashSet<ITypedDataErrorInfo> sprawdzone = new HashSet<ITypedDataErrorInfo>();
            ((IGetDataDomain)ob).DataDomain.TraverseData(((IBusinessObject)ob).Data, (Func<object, bool>)(o =>
            {
                ITypedDataErrorInfo typedDataErrorInfo = o as ITypedDataErrorInfo;
                if (this.HasAnyErrors(meta, typedDataErrorInfo))
                {
                    sprawdzone.Add(typedDataErrorInfo);
                }
                return true;
            }));
            foreach (ITypedDataErrorInfo bledyEncji in sprawdzone)
            {
                // Entity-level errors give one entry each, with the error text followed by the
                // entity type name.
                foreach (IDataError bladEncji in bledyEncji.Errors)
                {
                    var b = new StringBuilder();
                    b.AppendLine(bladEncji.ToString());
                    b.Append(" na encjach:" + bledyEncji.GetType().Name);
                    // Severity is looked up by the CLR type of the error object, not by the
                    // entity.
                    var info = meta.GetEntryForClrType(bladEncji.GetType());
                    yield return new InternalErrorInfo(b.ToString(), info.Severity);
                }
                // Member errors are grouped per error, one entry per group. Example: error E on
                // fields Ilosc and Cena of type Pozycja gives "E", " na polach:" and
                // "Pozycja.Ilosc, Pozycja.Cena" on separate lines.
                foreach (IGrouping<IDataError, string> bladNaKonkretnychPolach in bledyEncji.MemberErrors)
                {
                    var b = new StringBuilder(3);
                    b.AppendLine(bladNaKonkretnychPolach.Key.ToString());
                    b.AppendLine(" na polach:");
                    b.AppendLine(string.Join(", ", bladNaKonkretnychPolach.Select(pole => bledyEncji.GetType().Name + "." + pole)));
                    var info = meta.GetEntryForClrType(bladNaKonkretnychPolach.Key.GetType());
                    yield return new InternalErrorInfo(b.ToString(), info.Severity);
                }
            }
        }

        private bool HasAnyErrors(IValidationMetadataStore store, ITypedDataErrorInfo de)
        {
            // Nodes that are not ITypedDataErrorInfo count as having no errors.
            if (de == null)
                return false;
            return de.Errors.Any() || de.MemberErrors.Any();
        }

        public Typ PodajObiektTypu<Typ>() {
            return resolver.PodajObiektTypu<Typ>();
        }

        public DataTable Result(string query, params SqlParameter[] parameters)
        {
            return resolver.Result(query, parameters);
        }

        #region Result creation methods


        public Result CreateSuccess()
        {
            return NexoSfera.Result.CreateSuccess();
        }


        public Result CreateFailure(string errorMessage)
        {
            return NexoSfera.Result.CreateFailure(errorMessage);
        }


        public Result<T> CreateSuccess<T>(T value)
        {
            return NexoSfera.Result.CreateSuccess<T>(value);
        }


        public Result<T> CreateFailure<T>(string errorMessage)
        {
            return NexoSfera.Result.CreateFailure<T>(errorMessage);
        }


        public Result<T> CreateFailure<T>(T value, string errorMessage)
        {
            return NexoSfera.Result.CreateFailure<T>(value, errorMessage);
        }


        

        #endregion
    }
}
