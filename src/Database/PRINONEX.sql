-- The blank AIR database: the tables (and columns) that the program's SQL uses and that the program
-- does not create itself (PRINONEX.T_SystemMaintenance and SET_TEMP_TABLES create the rest), in MS
-- Access SQL. The Access stand-in (stubs/AccessDb) runs it when the database that the connection
-- settings name does not exist yet. Seed rows only where the program needs them: the assessment
-- years up to the package's year (2021-22), which the compatibility check compares, and the setup
-- row 1 that GetSetup reads and that each machine's setup row is copied from.

CREATE TABLE COR_HDR_BATCH (
    BATCH_HEADER_ID  COUNTER,
    ADDRESS_CHANGE   LONG,
    ASST_ID          LONG,
    DATE_OF_FILING   DATETIME,
    FORM_NO          TEXT(255),
    IMPORTED_DATE    DATETIME,
    ORIGINAL_RRR_NO  TEXT(255),
    PREVIOUS_RRR_NO  TEXT(255),
    P_ADDRESS_CHANGE LONG,
    QTR              TEXT(255),
    RECEIPT_NO       TEXT(255),
    TOTAL_CORRECTION LONG
);

CREATE TABLE COR_HDR_CHALLAN (
    HDR_CHALLAN_ID      COUNTER,
    BATCH_HEADER_ID     LONG,
    BSR_CODE            TEXT(255),
    CHALLAN_NO          TEXT(255),
    CHEQUE_NO           TEXT(255),
    DEPOSIT_DATE        DATETIME,
    EDUCATION_CESS      CURRENCY,
    INTEREST            CURRENCY,
    INTEREST_ALLOCATED  CURRENCY,
    OTHERS              CURRENCY,
    OTHERS_ALLOCATED    CURRENCY,
    SECTION_ID          LONG,
    SL_NO               LONG,
    SURCHARGE           CURRENCY,
    TDS                 CURRENCY,
    TOT_TAX             CURRENCY,
    TRANSFER_VOUCHER_NO TEXT(255)
);

CREATE TABLE COR_HDR_COMPANY (
    HDR_COMPANY_ID   COUNTER,
    ADDRESS1         TEXT(255),
    ADDRESS2         TEXT(255),
    ADDRESS3         TEXT(255),
    ADDRESS4         TEXT(255),
    ADDRESS5         TEXT(255),
    ADDRESS_CHANGE   LONG,
    BATCH_HEADER_ID  LONG,
    BRANCH_DIV       TEXT(255),
    COMPANY_NAME     TEXT(255),
    DDO_CODE         TEXT(255),
    DDO_REG_NO       TEXT(255),
    DESIGNATION      TEXT(255),
    D_CATEGORY_ID    LONG,
    D_STATE_ID       LONG,
    EMAIL            TEXT(255),
    MINISTRY_ID      LONG,
    MINISTRY_OTHER   TEXT(255),
    PAN_NO           TEXT(255),
    PAO_CODE         TEXT(255),
    PAO_REG_NO       TEXT(255),
    PERSON_NAME      TEXT(255),
    PHONE            TEXT(255),
    PIN_CODE         TEXT(255),
    P_ADDRESS1       TEXT(255),
    P_ADDRESS2       TEXT(255),
    P_ADDRESS3       TEXT(255),
    P_ADDRESS4       TEXT(255),
    P_ADDRESS5       TEXT(255),
    P_ADDRESS_CHANGE LONG,
    P_EMAIL          TEXT(255),
    P_MOBILE         TEXT(255),
    P_PAN            TEXT(255),
    P_PHONE          TEXT(255),
    P_PIN_CODE       TEXT(255),
    P_STATE_ID       LONG,
    P_STD            TEXT(255),
    STATE_ID         LONG,
    STD              TEXT(255),
    TAN_NO           TEXT(255)
);

CREATE TABLE COR_HDR_DEDUCTEE_DETAILS (
    HDR_DEDUCTEE_DETAIL_ID COUNTER,
    CASH_BOOK_ENTRY        LONG,
    CESS_AMOUNT            CURRENCY,
    DEDUCTEE_CODE          TEXT(255),
    DEDUCTEE_NAME          TEXT(255),
    DEDUCTEE_PAN           TEXT(255),
    GROSSING_UP_INDICATOR  LONG,
    PAYMENT_AMOUNT         CURRENCY,
    PAYMENT_DATE           DATETIME,
    RATE                   DOUBLE,
    REASON_ID              LONG,
    SURCHARGE_AMOUNT       CURRENCY,
    TAX_AMOUNT             CURRENCY,
    TAX_DEPOSITED_AMOUNT   CURRENCY,
    TOTAL_AMOUNT           CURRENCY,
    TOT_VALUE_PURCHASE     CURRENCY
);

CREATE TABLE COR_TRN_CHALLAN (
    TRN_CHALLAN_ID             COUNTER,
    BATCH_HEADER_ID            LONG,
    BOOK_ENTRY                 LONG,
    BSR_CODE                   TEXT(255),
    CHALLAN_NO                 TEXT(255),
    CHALLAN_UPDATION_INDICATOR LONG,
    CHEQUE_NO                  TEXT(255),
    CTRL_EDU_CESS              CURRENCY,
    CTRL_SURCHARGE             CURRENCY,
    CTRL_TDS                   CURRENCY,
    CTRL_TOT                   CURRENCY,
    CTRL_TOT_TAX               CURRENCY,
    DEPOSIT_DATE               DATETIME,
    EDUCATION_CESS             CURRENCY,
    HDR_CHALLAN_ID             LONG,
    INTEREST                   CURRENCY,
    INTEREST_ALLOCATED         CURRENCY,
    LATE_FEE                   CURRENCY,
    MINOR_HEAD_ID              LONG,
    MODE                       TEXT(255),
    OTHERS                     CURRENCY,
    OTHERS_ALLOCATED           CURRENCY,
    SECTION_ID                 LONG,
    SL_NO                      LONG,
    SURCHARGE                  CURRENCY,
    TDS                        CURRENCY,
    TOT_TAX                    CURRENCY,
    TRANSFER_VOUCHER_NO        TEXT(255)
);

CREATE TABLE COR_TRN_COMPANY (
    TRN_COMPANY_ID           COUNTER,
    ADDRESS1                 TEXT(255),
    ADDRESS2                 TEXT(255),
    ADDRESS3                 TEXT(255),
    ADDRESS4                 TEXT(255),
    ADDRESS5                 TEXT(255),
    ADDRESS_CHANGE           LONG,
    AIN_NO                   TEXT(255),
    ALT_EMAIL                TEXT(255),
    ALT_PHONE                TEXT(255),
    ALT_STD                  TEXT(255),
    BATCH_HEADER_ID          LONG,
    BATCH_UPDATION_INDICATOR LONG,
    BRANCH_DIV               TEXT(255),
    CIT_TDS_ADDRESS          TEXT(255),
    CIT_TDS_CITY             TEXT(255),
    CIT_TDS_PINCODE          TEXT(255),
    COMPANY_ID               LONG,
    COMPANY_NAME             TEXT(255),
    DDO_CODE                 TEXT(255),
    DDO_REG_NO               TEXT(255),
    DESIGNATION              TEXT(255),
    D_CATEGORY_ID            LONG,
    D_STATE_ID               LONG,
    EMAIL                    TEXT(255),
    FATHER_NAME              TEXT(255),
    HDR_COMPANY_ID           LONG,
    MINISTRY_ID              LONG,
    MINISTRY_OTHER           TEXT(255),
    MODE                     TEXT(255),
    PAN_NO                   TEXT(255),
    PAO_CODE                 TEXT(255),
    PAO_REG_NO               TEXT(255),
    PERSON_NAME              TEXT(255),
    PHONE                    TEXT(255),
    PIN_CODE                 TEXT(255),
    P_ADDRESS1               TEXT(255),
    P_ADDRESS2               TEXT(255),
    P_ADDRESS3               TEXT(255),
    P_ADDRESS4               TEXT(255),
    P_ADDRESS5               TEXT(255),
    P_ADDRESS_CHANGE         LONG,
    P_ALT_EMAIL              TEXT(255),
    P_ALT_PHONE              TEXT(255),
    P_ALT_STD                TEXT(255),
    P_EMAIL                  TEXT(255),
    P_MOBILE                 TEXT(255),
    P_PAN                    TEXT(255),
    P_PHONE                  TEXT(255),
    P_PIN_CODE               TEXT(255),
    P_STATE_ID               LONG,
    P_STD                    TEXT(255),
    STATE_ID                 LONG,
    STD                      TEXT(255),
    TAN_NO                   TEXT(255),
    TAN_REG_NO               TEXT(255)
);

CREATE TABLE COR_TRN_DEDUCTEE_DETAILS (
    TRN_DEDUCTEE_DETAIL_ID COUNTER,
    BATCH_HEADER_ID        LONG,
    CASH_BOOK_ENTRY        LONG,
    CERTIFICATE_NO         TEXT(255),
    CESS_AMOUNT            CURRENCY,
    COUNTRY_ID             LONG,
    DEDUCTED_DATE          DATETIME,
    DEDUCTEE_CODE          TEXT(255),
    DEDUCTEE_NAME          TEXT(255),
    DEDUCTEE_PAN           TEXT(255),
    DEDUCTEE_REF           TEXT(255),
    GROSSING_UP_INDICATOR  LONG,
    HDR_DEDUCTEE_DETAIL_ID LONG,
    MODE                   TEXT(255),
    NAME_PAN               TEXT(255),
    PAN_UPDATION_INDICATOR LONG,
    PAYMENT_AMOUNT         CURRENCY,
    PAYMENT_DATE           DATETIME,
    RATE                   DOUBLE,
    REASON_ID              LONG,
    REMITTANCE_ID          LONG,
    SECTION_ID             LONG,
    SL_NO                  LONG,
    SURCHARGE_AMOUNT       CURRENCY,
    TAX_AMOUNT             CURRENCY,
    TAX_DEPOSITED_AMOUNT   CURRENCY,
    TDS_APPLICABILITY_ID   LONG,
    TOTAL_AMOUNT           CURRENCY,
    TOT_VALUE_PURCHASE     CURRENCY,
    TRN_CHALLAN_ID         LONG,
    UNIQUE_ACKN            TEXT(255)
);

CREATE TABLE COR_TRN_SALARY_DETAILS (
    TRN_SALARY_DETAILS_ID          COUNTER,
    AIS_TOTAL                      CURRENCY,
    BATCH_HEADER_ID                LONG,
    CVIA_DED_TOTAL                 CURRENCY,
    CVIA_OTH_DED_TOTAL             CURRENCY,
    CVIA_SEC80CCE_TOTAL_DED_AMOUNT CURRENCY,
    CVIA_SEC80CCF_DED_AMOUNT       CURRENCY,
    CVIA_SEC80CCG_DED_AMOUNT       CURRENCY,
    ECESS_TOTAL_INCOME             CURRENCY,
    EMPLOYEE_CATEGORY              TEXT(255),
    EMPLOYEE_NAME                  TEXT(255),
    EMPLOYEE_PAN                   TEXT(255),
    FROM_DATE                      DATETIME,
    GROSS_TOTAL_INCOME             CURRENCY,
    INCOME_CHARGEABLE              CURRENCY,
    MODE                           TEXT(255),
    PAN_UPDATION_INDICATOR         LONG,
    PREVIOUS_TAX_DEDUCTED_TOTAL    CURRENCY,
    REPORTED_TAXABLE_AMOUNT        CURRENCY,
    SCHG_TOTAL_INCOME              CURRENCY,
    SHORTFALL_TAX                  CURRENCY,
    SL_NO                          LONG,
    TAXABLE_AMOUNT                 CURRENCY,
    TAX_DEDUCTED_HIGHER_RATE       CURRENCY,
    TAX_PAYABLE                    CURRENCY,
    TAX_PAYABLE_AGGREGATE          CURRENCY,
    TAX_TOTAL_INCOME               CURRENCY,
    TOTAL_INCOME                   CURRENCY,
    TOTAL_TAX_DEDUCTED_AMOUNT      CURRENCY,
    TOTAL_TDS_DEDUCTED             CURRENCY,
    TO_DATE                        DATETIME,
    TS_BALANCE                     CURRENCY,
    US_16_AGGREGATE                CURRENCY,
    US_16_EA                       CURRENCY,
    US_16_TE                       CURRENCY,
    US_89_LESS                     CURRENCY
);

CREATE TABLE MST_ASSESSMENT (
    ASST_ID                        LONG,
    ASST_YEAR                      TEXT(255),
    END_DATE                       DATETIME,
    FA_YEAR                        TEXT(255),
    FVU_VERSION                    TEXT(255),
    INPUT_FILE_NAME_PREFIX         TEXT(255),
    LAST_DATE_OF_PAYMENT           DATETIME,
    SD_US_16_IA_LIMIT              CURRENCY,
    START_DATE                     DATETIME,
    VISIBILITY_AADHAAR_RETURN_FLAG LONG,
    VISIBILITY_FLAG                LONG
);

CREATE TABLE MST_BOOKMARK_DETAIL (
    ASST_ID    LONG,
    COMPANY_ID LONG,
    FORM_NAME  TEXT(255),
    LOG_DATE   DATETIME,
    QUARTER    TEXT(255),
    SETUPID    LONG
);

CREATE TABLE MST_CATEGORY (
    CATEGORY_CODE        TEXT(255),
    CATEGORY_DESCRIPTION TEXT(255),
    CATEGORY_ID          LONG
);

CREATE TABLE MST_CIT_DETAILS (
    CIT_ADDRESS     TEXT(255),
    CIT_DESIGNATION TEXT(255),
    CIT_ID          LONG,
    CIT_STATES      TEXT(255)
);

CREATE TABLE MST_COUNTRY (
    COUNTRY_CODE TEXT(255),
    COUNTRY_DESC TEXT(255),
    COUNTRY_ID   LONG
);

CREATE TABLE MST_DEDUCTEE (
    DEDUCTEE_ID   COUNTER,
    ADDRESS1      TEXT(255),
    ADDRESS2      TEXT(255),
    ADDRESS3      TEXT(255),
    ADDRESS4      TEXT(255),
    ADDRESS5      TEXT(255),
    DEDUCTEE_CODE TEXT(255),
    DEDUCTEE_NAME TEXT(255),
    DEDUCTEE_PAN  TEXT(255),
    DEDUCTEE_REF  TEXT(255),
    EMAIL         TEXT(255),
    MOBILE_NO     TEXT(255),
    PIN_CODE      TEXT(255),
    STATE_ID      LONG
);

CREATE TABLE MST_EMPLOYEE (
    EMPLOYEE_ID       COUNTER,
    CATEGORY          TEXT(255),
    COMPANY_ID        LONG,
    DESIGNATION       TEXT(255),
    EMPLOYEE_GROUP_ID LONG,
    EMPLOYEE_NAME     TEXT(255),
    EMPLOYEE_PAN      TEXT(255),
    EMPLOYEE_REF      TEXT(255)
);

CREATE TABLE MST_EMPLOYEE_GROUP (
    EMPLOYEE_GROUP_ID   COUNTER,
    COMPANY_ID          LONG,
    EMPLOYEE_GROUP_DESC TEXT(255)
);

CREATE TABLE MST_INCOME_TAX_SLAB (
    ASST_ID             LONG,
    CATEGORY            TEXT(255),
    EDUCATION_CESS_RATE DOUBLE,
    INCOME_FROM         CURRENCY,
    INCOME_TO           CURRENCY,
    TAX_CREDIT_RATE     DOUBLE,
    TAX_RATE            DOUBLE
);

CREATE TABLE MST_MINISTRY (
    MINISTRY_ID   LONG,
    MINISTRY_NAME TEXT(255)
);

CREATE TABLE MST_MINOR_HEAD (
    MINOR_HEAD_CODE TEXT(255),
    MINOR_HEAD_DESC TEXT(255),
    MINOR_HEAD_ID   LONG
);

CREATE TABLE MST_MONTH (
    MONTH_DESC  TEXT(255),
    MONTH_ID    LONG,
    MONTH_ORDER LONG
);

CREATE TABLE MST_NONSALARY_TAX_SLAB (
    COMPANY_RATE          DOUBLE,
    FROM_DATE             DATETIME,
    INVALID_PAN_RATE      DOUBLE,
    NONSALARY_TAX_SLAB_ID LONG,
    NON_COMPANY_RATE      DOUBLE,
    SECTION_ID            LONG,
    TO_DATE               DATETIME
);

CREATE TABLE MST_REASON (
    CERTIFICATE_NOT_ALLOWED LONG,
    CERTIFICATE_REQD        LONG,
    DESCRIPTION             TEXT(255),
    FORM_NO                 TEXT(255),
    REASON                  TEXT(255),
    REASON_ID               LONG
);

CREATE TABLE MST_REMITTANCE (
    INACTIVE_FLAG   LONG,
    REMITTANCE_CODE TEXT(255),
    REMITTANCE_DESC TEXT(255),
    REMITTANCE_ID   LONG
);

-- T_SystemMaintenance's columns, then the deductor columns that the reports and the Excel import read of it.
CREATE TABLE MST_TRANSACTING_PARTY (
    TRANSACTING_PARTY_ID                   COUNTER,
    TRANSACTING_PARTY_NAME                 TEXT(75),
    TRANSACTING_PARTY_PAN                  TEXT(10),
    TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS TEXT(4),
    TRANSACTING_PARTY_FORM_60_61_INDICATOR TEXT(1),
    TRANSACTING_PARTY_FLAT_NO              TEXT(8),
    TRANSACTING_PARTY_FLOOR_NO             TEXT(3),
    TRANSACTING_PARTY_BUILDING_NAME        TEXT(25),
    TRANSACTING_PARTY_BLOCK                TEXT(4),
    TRANSACTING_PARTY_ROAD                 TEXT(60),
    TRANSACTING_PARTY_CITY                 TEXT(25),
    TRANSACTING_PARTY_STATE_ID             INTEGER,
    TRANSACTING_PARTY_DISTRICT_ID          INTEGER,
    TRANSACTING_PARTY_PIN                  TEXT(6),
    INACTIVE_FLAG                          INTEGER,
    COMPANY_ID                             LONG,
    STATE_ID                               LONG,
    D_CATEGORY_ID                          LONG,
    D_STATE_ID                             LONG,
    P_STATE_ID                             LONG,
    MINISTRY_ID                            LONG,
    ADDRESS1                               TEXT(255),
    ADDRESS2                               TEXT(255),
    ADDRESS3                               TEXT(255),
    ADDRESS4                               TEXT(255),
    ADDRESS5                               TEXT(255),
    AIN_NO                                 TEXT(255),
    ALT_EMAIL                              TEXT(255),
    ALT_PHONE                              TEXT(255),
    ALT_STD                                TEXT(255),
    BRANCH_DIV                             TEXT(255),
    CIT_TDS_ADDRESS                        TEXT(255),
    CIT_TDS_CITY                           TEXT(255),
    CIT_TDS_PINCODE                        TEXT(255),
    COMPANY_NAME                           TEXT(255),
    DDO_CODE                               TEXT(255),
    DDO_REG_NO                             TEXT(255),
    DESIGNATION                            TEXT(255),
    EMAIL                                  TEXT(255),
    FATHER_NAME                            TEXT(255),
    GSTN                                   TEXT(255),
    MINISTRY_OTHER                         TEXT(255),
    PAN_NO                                 TEXT(255),
    PAO_CODE                               TEXT(255),
    PAO_REG_NO                             TEXT(255),
    PERSON_NAME                            TEXT(255),
    PHONE                                  TEXT(255),
    PIN_CODE                               TEXT(255),
    P_ADDRESS1                             TEXT(255),
    P_ADDRESS2                             TEXT(255),
    P_ADDRESS3                             TEXT(255),
    P_ADDRESS4                             TEXT(255),
    P_ADDRESS5                             TEXT(255),
    P_ALT_EMAIL                            TEXT(255),
    P_ALT_PHONE                            TEXT(255),
    P_ALT_STD                              TEXT(255),
    P_EMAIL                                TEXT(255),
    P_MOBILE                               TEXT(255),
    P_PAN                                  TEXT(255),
    P_PHONE                                TEXT(255),
    P_PIN_CODE                             TEXT(255),
    P_STD                                  TEXT(255),
    STD                                    TEXT(255),
    TAN_NO                                 TEXT(255),
    TAN_REG_NO                             TEXT(255)
);

CREATE TABLE MST_SECTION (
    ASST_ID             LONG,
    CERTIFICATE_ALLOWED LONG,
    FORM_NAME           TEXT(255),
    SECTION_DESCRIPTION TEXT(255),
    SECTION_ID          LONG,
    SECTION_NAME        TEXT(255),
    SECTION_NO          TEXT(255),
    SECTION_TYPE        TEXT(255),
    VALID_UPTO_ASST_ID  LONG
);

CREATE TABLE MST_SETUP (
    SETUPID                            LONG,
    ALLOT_AUTOMATIC_REF_NO             LONG,
    AUTO_CALCULATE_TDS_RATE            LONG,
    BACKUP_REMINDER_DAYS               LONG,
    BROWSER_LOGIN_TRACES               LONG,
    COPY_INTEREST_ALLOCATED            LONG,
    DEDUCTED_DATE_EXCEL                LONG,
    DEFAULT_MINOR_CODE                 LONG,
    EMBEDDED_DEDUCTEE_SEARCH           LONG,
    ENABLE_AUTO_POPULATE_DEDUCTEE_CODE LONG,
    ENABLE_DEDUCTEE_FIRST              LONG,
    ENABLE_HIDE_PASSWORD               LONG,
    ENABLE_LOCK_RETURN                 LONG,
    ENABLE_NSDL_TEXT_CAPS_LOCK         LONG,
    ENABLE_REFERENCE_NO                LONG,
    HOST_ADDRESS                       TEXT(255),
    HOST_PASSWORD                      TEXT(255),
    HOST_PORT                          TEXT(255),
    HOST_USER_NAME                     TEXT(255),
    LOAD_SECTION_AUTO                  LONG,
    MACHINE_NAME                       TEXT(255),
    PASSWD                             TEXT(255),
    PROHIBIT_ZERO_TAX_DEDUCTION        LONG,
    PROXY_SETTINGS                     LONG,
    ROUND_OFF_TAXABLE_AMOUNT           LONG,
    SHARE_REFERENCE_NO_F24Q            LONG,
    SHARE_REFERENCE_NO_F26Q            LONG,
    SHARE_REFERENCE_NO_F27Q            LONG,
    SHOW_ALLOCATED_FIELDS              LONG,
    SHOW_BOOKMARK                      LONG,
    SHOW_COLUMNS_FORM16_PARTB          LONG,
    SHOW_DEDUCTED_DATE                 LONG,
    SHOW_DEDUCTEE_COMPANY_WISE         LONG,
    SHOW_NONSALARY_TDS_RATE            LONG,
    SHOW_REGULAR_DEDUCTEE_CORRECTION   LONG
);

CREATE TABLE MST_STATE_D (
    STATE_ID   LONG,
    STATE_NAME TEXT(255)
);

CREATE TABLE MST_TDS_APPLICABILITY (
    TDS_APPLICABILITY_CODE TEXT(255),
    TDS_APPLICABILITY_ID   LONG
);

CREATE TABLE TEMP_STACK_BASIC_INFO (
    BASIC_INFO_ID     LONG,
    BATCH_ID          LONG,
    CORRECTION_RETURN LONG,
    LAST_UPDATED_TIME DATETIME,
    LOGIN_TIME        DATETIME,
    MODULE_NAME       TEXT(255),
    USER_NAME         TEXT(255),
    USER_SERIAL       TEXT(255)
);

CREATE TABLE TRN_BACKUP (
    BACKUP_ID        COUNTER,
    BACKUP_DATE      DATETIME,
    BACKUP_FILE_NAME TEXT(255),
    BACKUP_NOTES     TEXT(255),
    BACKUP_PATH      TEXT(255),
    BACKUP_TIME      TEXT(255)
);

CREATE TABLE TRN_BASIC_INFO (
    BASIC_INFO_ID    COUNTER,
    ADDRESS_CHANGE   LONG,
    ASST_ID          LONG,
    COMPANY_ID       LONG,
    COMPANY_NAME     TEXT(255),
    DATE_OF_FILING   DATETIME,
    FORM_NO          TEXT(255),
    MONTH_ID         LONG,
    NIL_RETURN       LONG,
    PRN_NO           TEXT(255),
    P_ADDRESS_CHANGE LONG,
    QTR              TEXT(255),
    RECEIPT_NO       TEXT(255)
);

CREATE TABLE TRN_CHALLAN (
    CHALLAN_ID          COUNTER,
    BASIC_INFO_ID       LONG,
    BOOK_ENTRY          LONG,
    BSR_CODE            TEXT(255),
    CHALLAN_NO          TEXT(255),
    CHEQUE_NO           TEXT(255),
    CTRL_EDU_CESS       CURRENCY,
    CTRL_SURCHARGE      CURRENCY,
    CTRL_TDS            CURRENCY,
    CTRL_TOT            CURRENCY,
    CTRL_TOT_TAX        CURRENCY,
    DEPOSIT_DATE        DATETIME,
    EDUCATION_CESS      CURRENCY,
    INTEREST            CURRENCY,
    INTEREST_ALLOCATED  CURRENCY,
    LATE_FEE            CURRENCY,
    MINOR_HEAD_ID       LONG,
    OTHERS              CURRENCY,
    OTHERS_ALLOCATED    CURRENCY,
    SECTION_ID          LONG,
    SL_NO               LONG,
    SURCHARGE           CURRENCY,
    TDS                 CURRENCY,
    TOT_TAX             CURRENCY,
    TRANSFER_VOUCHER_NO TEXT(255)
);

CREATE TABLE TRN_COMPANY_INFO (
    ADDRESS1       TEXT(255),
    ADDRESS2       TEXT(255),
    ADDRESS3       TEXT(255),
    ADDRESS4       TEXT(255),
    ADDRESS5       TEXT(255),
    AIN_NO         TEXT(255),
    ALT_EMAIL      TEXT(255),
    ALT_PHONE      TEXT(255),
    ALT_STD        TEXT(255),
    BASIC_INFO_ID  LONG,
    BRANCH_DIV     TEXT(255),
    COMPANY_ID     LONG,
    COMPANY_NAME   TEXT(255),
    DDO_CODE       TEXT(255),
    DDO_REG_NO     TEXT(255),
    DESIGNATION    TEXT(255),
    D_CATEGORY_ID  LONG,
    D_STATE_ID     LONG,
    EMAIL          TEXT(255),
    FATHER_NAME    TEXT(255),
    MINISTRY_ID    LONG,
    MINISTRY_OTHER TEXT(255),
    PAN_NO         TEXT(255),
    PAO_CODE       TEXT(255),
    PAO_REG_NO     TEXT(255),
    PERSON_NAME    TEXT(255),
    PHONE          TEXT(255),
    PIN_CODE       TEXT(255),
    P_ADDRESS1     TEXT(255),
    P_ADDRESS2     TEXT(255),
    P_ADDRESS3     TEXT(255),
    P_ADDRESS4     TEXT(255),
    P_ADDRESS5     TEXT(255),
    P_ALT_EMAIL    TEXT(255),
    P_ALT_PHONE    TEXT(255),
    P_ALT_STD      TEXT(255),
    P_EMAIL        TEXT(255),
    P_MOBILE       TEXT(255),
    P_PAN          TEXT(255),
    P_PHONE        TEXT(255),
    P_PIN_CODE     TEXT(255),
    P_STATE_ID     LONG,
    P_STD          TEXT(255),
    STATE_ID       LONG,
    STD            TEXT(255),
    TAN_NO         TEXT(255),
    TAN_REG_NO     TEXT(255)
);

CREATE TABLE TRN_DEDUCTEE_DETAILS (
    DEDUCTEE_DETAIL_ID    COUNTER,
    BASIC_INFO_ID         LONG,
    CASH_BOOK_ENTRY       LONG,
    CERTIFICATE_NO        TEXT(255),
    CESS_AMOUNT           CURRENCY,
    CHALLAN_ID            LONG,
    COUNTRY_ID            LONG,
    DEDUCTED_DATE         DATETIME,
    GROSSING_UP_INDICATOR LONG,
    NON_DEDUCTION_FLAG    LONG,
    PARTY_ID              LONG,
    PAYMENT_AMOUNT        CURRENCY,
    PAYMENT_DATE          DATETIME,
    RATE                  DOUBLE,
    REASON_ID             LONG,
    REMITTANCE_ID         LONG,
    SECTION_ID            LONG,
    SL_NO                 LONG,
    SURCHARGE_AMOUNT      CURRENCY,
    TAX_AMOUNT            CURRENCY,
    TAX_DEPOSITED_AMOUNT  CURRENCY,
    TDS_APPLICABILITY_ID  LONG,
    TOTAL_AMOUNT          CURRENCY,
    TOT_VALUE_PURCHASE    CURRENCY,
    UNIQUE_ACKN           TEXT(255)
);

CREATE TABLE TRN_FILE_GENERATION_LOG (
    FG_LOG_ID              COUNTER,
    AUTO_CSI_FILE_DOWNLOAD LONG,
    BASIC_INFO_ID          LONG,
    CORR                   LONG,
    DATE_TIME_OF_CREATION  DATETIME,
    INPUT_FILE_NAME        TEXT(255),
    INPUT_FILE_PATH        TEXT(255),
    MACHINE_NAME           TEXT(255),
    NO_OF_CHALLAN          LONG,
    NO_OF_DEDUCTEES        LONG,
    NO_OF_RECORDS          LONG,
    OUTPUT_FILE_PATH       TEXT(255),
    TOTAL_TAX_AMOUNT       CURRENCY,
    TOTAL_TDS_AMOUNT       CURRENCY,
    TOT_AMT_PAID           CURRENCY,
    TOT_TDS                CURRENCY,
    TYPE                   TEXT(255),
    VALIDATION_STATUS      LONG
);

CREATE TABLE TRN_LAST_WORKED (
    ASST_ID    LONG,
    COMPANY_ID LONG,
    FORM_NO    TEXT(255),
    QTR        TEXT(255)
);

CREATE TABLE TRN_REASON (
    DESCRIPTION TEXT(255),
    REASON_ID   LONG
);

CREATE TABLE TRN_SALARY_DETAILS (
    SALARY_DETAILS_ID                       COUNTER,
    AIS_ITEM_1                              CURRENCY,
    AIS_ITEM_1_DESC                         TEXT(255),
    AIS_ITEM_2                              CURRENCY,
    AIS_ITEM_2_DESC                         TEXT(255),
    AIS_ITEM_3                              CURRENCY,
    AIS_ITEM_3_DESC                         TEXT(255),
    AIS_ITEM_4                              CURRENCY,
    AIS_ITEM_4_DESC                         TEXT(255),
    AIS_TOTAL                               CURRENCY,
    BASIC_INFO_ID                           LONG,
    CVIA_DED_TOTAL                          CURRENCY,
    CVIA_OTH_DED_TOTAL                      CURRENCY,
    CVIA_OTH_GROSS_TOTAL                    CURRENCY,
    CVIA_OTH_ITEM_1_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_1_DESC                    TEXT(255),
    CVIA_OTH_ITEM_1_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_1_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_2_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_2_DESC                    TEXT(255),
    CVIA_OTH_ITEM_2_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_2_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_3_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_3_DESC                    TEXT(255),
    CVIA_OTH_ITEM_3_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_3_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_4_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_4_DESC                    TEXT(255),
    CVIA_OTH_ITEM_4_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_4_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_5_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_5_DESC                    TEXT(255),
    CVIA_OTH_ITEM_5_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_5_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_6_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_6_DESC                    TEXT(255),
    CVIA_OTH_ITEM_6_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_6_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_QUAL_TOTAL                     CURRENCY,
    CVIA_SEC80CCC_DED_AMOUNT                CURRENCY,
    CVIA_SEC80CCC_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80CCD_1B_DED_AMOUNT             CURRENCY,
    CVIA_SEC80CCD_1B_GROSS_AMOUNT           CURRENCY,
    CVIA_SEC80CCD_2_DED_AMOUNT              CURRENCY,
    CVIA_SEC80CCD_2_GROSS_AMOUNT            CURRENCY,
    CVIA_SEC80CCD_DED_AMOUNT                CURRENCY,
    CVIA_SEC80CCD_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80CCE_TOTAL_DED_AMOUNT          CURRENCY,
    CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT        CURRENCY,
    CVIA_SEC80CCF_DED_AMOUNT                CURRENCY,
    CVIA_SEC80CCF_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80CCG_DED_AMOUNT                CURRENCY,
    CVIA_SEC80CCG_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80C_DED_TOTAL                   CURRENCY,
    CVIA_SEC80C_GROSS_TOTAL                 CURRENCY,
    CVIA_SEC80C_ITEM_1                      CURRENCY,
    CVIA_SEC80C_ITEM_1_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_2                      CURRENCY,
    CVIA_SEC80C_ITEM_2_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_3                      CURRENCY,
    CVIA_SEC80C_ITEM_3_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_4                      CURRENCY,
    CVIA_SEC80C_ITEM_4_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_5                      CURRENCY,
    CVIA_SEC80C_ITEM_5_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_6                      CURRENCY,
    CVIA_SEC80C_ITEM_6_DESC                 TEXT(255),
    CVIA_SEC80D_DED_AMOUNT                  CURRENCY,
    CVIA_SEC80D_GROSS_AMOUNT                CURRENCY,
    CVIA_SEC80E_DED_AMOUNT                  CURRENCY,
    CVIA_SEC80E_GROSS_AMOUNT                CURRENCY,
    CVIA_SEC80G_DED_AMOUNT                  CURRENCY,
    CVIA_SEC80G_GROSS_AMOUNT                CURRENCY,
    CVIA_SEC80G_QUAL_AMOUNT                 CURRENCY,
    CVIA_SEC80TTA_DED_AMOUNT                CURRENCY,
    CVIA_SEC80TTA_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80TTA_QUAL_AMOUNT               CURRENCY,
    CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT CURRENCY,
    ECESS_TOTAL_INCOME                      CURRENCY,
    EMPLOYEE_ID                             LONG,
    ENTRY_MODE                              TEXT(255),
    FROM_DATE                               DATETIME,
    GROSS_TOTAL_INCOME                      CURRENCY,
    INCOME_CHARGEABLE                       CURRENCY,
    LANDLORD_1_PAN                          TEXT(255),
    LENDER_1_PAN                            TEXT(255),
    PREVIOUS_TAX_DEDUCTED_TOTAL             CURRENCY,
    REBATE_US_87A_AMOUNT                    CURRENCY,
    REPORTED_TAXABLE_AMOUNT                 CURRENCY,
    SCHG_TOTAL_INCOME                       CURRENCY,
    SEC10_10AA_AMOUNT                       CURRENCY,
    SEC10_10A_AMOUNT                        CURRENCY,
    SEC10_10_AMOUNT                         CURRENCY,
    SEC10_13A_AMOUNT                        CURRENCY,
    SEC10_5_AMOUNT                          CURRENCY,
    SEC10_TOTAL_AMOUNT                      CURRENCY,
    SHORTFALL_TAX                           CURRENCY,
    SL_NO                                   LONG,
    TAXABLE_AMOUNT                          CURRENCY,
    TAX_CREDIT_AMOUNT                       CURRENCY,
    TAX_DEDUCTED_HIGHER_RATE                CURRENCY,
    TAX_PAYABLE                             CURRENCY,
    TAX_PAYABLE_AGGREGATE                   CURRENCY,
    TAX_TOTAL_INCOME                        CURRENCY,
    TOTAL_INCOME                            CURRENCY,
    TOTAL_TAX_DEDUCTED_AMOUNT               CURRENCY,
    TOTAL_TDS_DEDUCTED                      CURRENCY,
    TO_DATE                                 DATETIME,
    TS_BALANCE                              CURRENCY,
    TS_GS_SEC_17_1                          CURRENCY,
    TS_GS_SEC_17_2                          CURRENCY,
    TS_GS_SEC_17_3                          CURRENCY,
    TS_GS_TOTAL                             CURRENCY,
    TS_LA_ITEM_1                            CURRENCY,
    TS_LA_ITEM_1_DESC                       TEXT(255),
    TS_LA_ITEM_2                            CURRENCY,
    TS_LA_ITEM_2_DESC                       TEXT(255),
    TS_LA_ITEM_3                            CURRENCY,
    TS_LA_ITEM_3_DESC                       TEXT(255),
    TS_LA_ITEM_4                            CURRENCY,
    TS_LA_ITEM_4_DESC                       TEXT(255),
    TS_LA_ITEM_5                            CURRENCY,
    TS_LA_ITEM_5_DESC                       TEXT(255),
    TS_LA_TOTAL                             CURRENCY,
    US_16_AGGREGATE                         CURRENCY,
    US_16_EA                                CURRENCY,
    US_16_IA                                CURRENCY,
    US_16_TE                                CURRENCY,
    US_89_LESS                              CURRENCY
);

CREATE TABLE TRN_TDS_IMPORT_LOG (
    BASIC_BATCH_ID  COUNTER,
    CD_COUNT        LONG,
    CONSO_FILE_DATE DATETIME,
    DATE_OF_IMPORT  DATETIME,
    DD_COUNT        LONG,
    FA_YEAR_ID      LONG,
    FORM_NO         TEXT(255),
    ONLY_CORRECTION LONG,
    QUARTER         TEXT(255),
    SD_COUNT        LONG,
    TAN_NO          TEXT(255),
    TIME_OF_IMPORT  TEXT(255)
);

INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (1, '2006-07', '2005-06', #04/01/2005#, #03/31/2006#, #05/31/2006#, '', 'Y', 0, NULL, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (2, '2007-08', '2006-07', #04/01/2006#, #03/31/2007#, #05/31/2007#, '', 'Z', 0, NULL, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (3, '2008-09', '2007-08', #04/01/2007#, #03/31/2008#, #05/30/2008#, '', 'A', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (4, '2009-10', '2008-09', #04/01/2008#, #03/31/2009#, #05/30/2009#, '', 'B', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (5, '2010-11', '2009-10', #04/01/2009#, #03/31/2010#, #05/30/2010#, '', 'C', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (6, '2011-12', '2010-11', #04/01/2010#, #03/31/2011#, #05/30/2011#, '', 'D', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (7, '2012-13', '2011-12', #04/01/2011#, #03/31/2012#, #05/30/2012#, '', 'E', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (8, '2013-14', '2012-13', #04/01/2012#, #03/31/2013#, #05/30/2013#, '', 'F', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (9, '2014-15', '2013-14', #04/01/2013#, #03/31/2014#, #05/30/2014#, '', 'G', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (10, '2015-16', '2014-15', #04/01/2014#, #03/31/2015#, #05/30/2015#, '', 'H', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (11, '2016-17', '2015-16', #04/01/2015#, #03/31/2016#, #05/30/2016#, '', 'I', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (12, '2017-18', '2016-17', #04/01/2016#, #03/31/2017#, #05/30/2017#, '', 'J', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (13, '2018-19', '2017-18', #04/01/2017#, #03/31/2018#, #05/30/2018#, '', 'K', 0, 1, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (14, '2019-20', '2018-19', #04/01/2018#, #03/31/2019#, #05/30/2019#, '', 'L', 0, 1, 40000);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (15, '2020-21', '2019-20', #04/01/2019#, #03/31/2020#, #05/30/2020#, '', 'M', 0, 1, 50000);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (16, '2021-22', '2020-21', #04/01/2020#, #03/31/2021#, #05/30/2021#, '', 'N', 0, 1, 50000);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG, VISIBILITY_AADHAAR_RETURN_FLAG, SD_US_16_IA_LIMIT) VALUES (17, '2022-23', '2021-22', #04/01/2021#, #03/31/2022#, #05/30/2022#, '', 'O', 0, 1, 50000);
INSERT INTO MST_SETUP (SETUPID, BACKUP_REMINDER_DAYS) VALUES (1, 0);
