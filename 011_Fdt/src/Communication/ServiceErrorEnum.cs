/*
 * Lists service operations as consecutive values from 0, starting with status, so each member's
 * number is its position in the list; inserting or reordering members shifts every later value.
 */
namespace Fdt.Communication
{
    public enum ServiceErrorEnum
    {
        status, identify, read, write, getOD, readWithType, writeWithType,
        defineVariableList, deleteVariableList, initiateDownloadSequence, downloadSegment, terminateDownloadSequence,
        initiateuploadSequence, uploadSegment, terminateUploadSequence,
        requestDomainDownload, requestDomainUpload,
        createProgramInvocation, deleteProgramInvocation, start, stop, resume, reset, kill,
        alterEventConditionMonitoring, acknowledgeEventNotification, physRead, physWrite,
        initiatePutOD, putOD, terminatePutOD,
        genericInitiateDownloadSequence, genericDownloadSegment, genericTerminateDownloadSequence
    };
}
