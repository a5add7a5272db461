/*
 * Holds the inputs for a payment-period query: payment template, frequency and submit method,
 * accrual date, date-rolling policy, due-date preference and user-schedule values. It is a plain
 * property bag with no validation, and each property reads and writes exactly one backing field.
 * Because it derives from MarshalByRefObject, a caller in another app domain works through a proxy
 * to this object.
 */
using System;

using Intuit.Payroll.Rules.Api;
using System.Runtime.InteropServices;

namespace Intuit.Payroll.Rules.Impl
{
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("077386F0-4F10-321D-8B7A-D8C53B5CE613")]
    public class PaymentPeriodRequest : MarshalByRefObject,IPaymentPeriodRequest
    {
        /// <summary>
        ///   Public constructor.
        /// </summary>
        public PaymentPeriodRequest()
        {
            //
            // Default Constructor
            //

            payment_template_id_ = String.Empty;
            // The string fields start non-null and the accrual date starts at DateTime.MinValue,
            // so an unfilled request returns empty strings instead of null. RequestType,
            // UserScheduleNum, UserScheduleDate and UserFrequency are not set here and keep their
            // type defaults: the zero enum value, 0, and DateTime.MinValue.
            frequency_id_ = String.Empty;
            submit_method_id_ = "";
            accrual_date_ = DateTime.MinValue;
            date_policy_ = DateRollingPolicy.None;
            due_date_preference_ = String.Empty;
        }

        #region PaymentPeriodRequest Public Methods & Properties

        public PaymentPeriodRequestType RequestType
        {
            get 
            {
                return request_type_;
            }
            set
            {
                request_type_ = value;
            }
        }
        
        /// <summary>
        /// Setters store whatever they are given, including null, so the constructor defaults last
        /// only until a caller overwrites them.
        /// </summary>
        public string PaymentTemplateId
        {
            get 
            {
                return payment_template_id_;
            }
            set
            {
                payment_template_id_ = value;
            }
        }
        
        public string FrequencyId
        {
            get 
            {
                return frequency_id_;
            }
            set
            {
                frequency_id_ = value;
            }
        }
        
        public string SubmitMethodId
        {
            get 
            {
                return submit_method_id_;
            }
            set
            {
                submit_method_id_ = value;
            }
        }

        public DateTime AccrualDate
        {
            get 
            {
                return accrual_date_;
            }
            set
            {
                accrual_date_ = value;
            }
        }
        
        public DateRollingPolicy DateRollingPreference
        {
            get 
            {
                return date_policy_;
            }
            set
            {
                date_policy_ = value;
            }
        }

        public string DueDatePreference
        {
            get 
            {
                return due_date_preference_;
            }
            set
            {
                due_date_preference_ = value;
            }
        }

        /// <summary>
        /// Nothing here links UserScheduleNum, UserScheduleDate and UserFrequency or checks that
        /// they agree with each other.
        /// </summary>
        public long UserScheduleNum
        {
            get
            {
                return this.user_schedule_;
            }
            set
            {
                this.user_schedule_ = value;
            }
        }

        public DateTime UserScheduleDate
        {
            get
            {
                return this.user_sched_date_;
            }
            set
            {
                this.user_sched_date_ = value;
            }
        }

        public UserFrequencyType UserFrequency
        {
            get
            {
                return this.user_frequency_;
            }
            set
            {
                user_frequency_ = value;
            }
        }

        #endregion // PaymentPeriodRequest Public Methods & Properties

        #region PaymentPeriodRequest Private Fields
        private PaymentPeriodRequestType request_type_;
        private string payment_template_id_;
        private string frequency_id_;
        private string submit_method_id_;
        private DateTime accrual_date_;
        private DateRollingPolicy date_policy_;
        private string due_date_preference_;
        private long user_schedule_;
        private DateTime user_sched_date_;
        private UserFrequencyType user_frequency_;
        #endregion PaymentPeriodRequest Private Fields
    }
}
