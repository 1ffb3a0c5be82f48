/*
 * Stand-in for libct_serial_interface_wrapper, the native serial interface wrapper that
 * SolvoTra.SerialInterfaceWrapper_CS_to_C.SIW_CS_to_C (DemoApp) P/Invokes.
 * It speaks the master's STI telegram protocol ([FNC][LEN][payload][XOR]) over TCP ("ip:port");
 * serial and SPI connections are answered as not supported. A thread exchanges the cyclic STAT
 * telegram and raises the callbacks; every result comes from the master's answers.
 */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#define MAX_PORTS 8
#define PD_MAX 512
#define FRAME_MAX 4200
#define EVENTS_MAX 32

enum { RET_OK, RET_NOT_CONNECTED, RET_NOT_IOLINK, RET_NOT_INACTIVE, RET_INVALID_PORT, RET_NOT_SUPPORTED, RET_TIMEOUT, RET_ERROR };
enum { MODE_INACTIVE, MODE_DI, MODE_DO, MODE_IO_LINK };
enum { REQUEST_SUCCESS, REQUEST_ERROR, REQUEST_TIMEOUT };

typedef struct
{
    uint8_t num_of_ports;
    char vendor_name[65];
    char product_name[65];
    char product_id[65];
    char serial_number[17];
    char sw_revision[65];
    char hw_revision[65];
    char description[65];
} s_siw_master_info_t;

typedef struct
{
    uint8_t number_of_ports_on_the_master;
    uint16_t initialization_timeout_ms;
    int32_t b_short_isdu_answer_telegram;
    int32_t b_interleaved_communication;
    uint16_t on_request_block_length;
    uint16_t pd_slices_length;
} s_siw_advanced_communication_settings_t;

typedef struct
{
    int32_t e_target_mode;
    int32_t e_backup_level;
    uint16_t cycle_time;
    uint16_t vendor_id;
    uint32_t device_id;
    char c_serial_number[17];
    uint8_t revision_id;
    uint8_t pd_in_length;
    uint8_t pd_out_length;
} s_siw_io_link_configuration_t;

typedef struct
{
    uint16_t vendor_id;
    uint32_t device_id;
    char product_id[65];
    char serial_number[17];
    char vendor_name[65];
    char product_name[65];
    uint8_t cycle_time;
    uint8_t min_cycle_time;
    uint8_t m_sequence_capability;
    uint8_t revision_id;
    uint8_t process_data_in_parameter;
    uint8_t process_data_out_parameter;
    uint16_t function_id;
} s_siw_device_info_t;

typedef struct
{
    uint8_t port;
    int32_t e_instance;
    int32_t e_mode;
    int32_t e_type;
    int32_t e_origin;
    uint16_t event_code;
} s_siw_event_t;

typedef struct
{
    int32_t e_pd_stream_config_mode;
    uint16_t pd_in_stream_length;
    uint16_t pd_out_stream_length;
    uint8_t pd_in_lengths[MAX_PORTS];
    uint8_t pd_out_lengths[MAX_PORTS];
    uint16_t pd_in_positions[MAX_PORTS];
    uint16_t pd_out_positions[MAX_PORTS];
} s_siw_process_data_configuration_t;

typedef void (*event_cb_t)(uint8_t);
typedef void (*ds_cb_t)(void);
typedef void (*fault_cb_t)(uint8_t, int32_t);
typedef void (*lost_cb_t)(void);
typedef void (*pd_in_cb_t)(uint8_t, int32_t, uint8_t, uint8_t *);

typedef struct
{
    int mode;
    s_siw_io_link_configuration_t cfg;
    uint8_t in_len, in_iq, out_len, out_iq;   /* PD lengths as configured on the master */
    uint8_t st0, st1;
    uint8_t pd_in[PD_MAX];
    uint8_t pd_out[PD_MAX];
    int pd_out_valid, operate, event_ack;
    uint8_t seen_pd_in[PD_MAX];                /* last state passed to the callbacks */
    int seen_valid, seen_event, seen_fault;
} port_t;

static pthread_mutex_t s_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t s_thread;
static volatile int s_running, s_lost;
static int s_sock = -1;
static uint8_t s_ports;
static uint16_t s_cycle_ms, s_timeout_ms = 1000;
static int s_short_isdu;
static port_t s_port[MAX_PORTS];
static event_cb_t s_event_cb;
static ds_cb_t s_ds_cb;
static fault_cb_t s_fault_cb;
static lost_cb_t s_lost_cb;
static pd_in_cb_t s_pd_in_cb;

static int receive_all(uint8_t *buffer, int count)
{
    for (int read = 0; read < count;)
    {
        ssize_t n = recv(s_sock, buffer + read, count - read, 0);
        if (n <= 0)
        {
            return 0;
        }
        read += n;
    }
    return 1;
}

/* Sends one telegram and reads its answer; called with s_lock held. Returns the answer length, 0 on failure. */
static int request(uint8_t fnc, const uint8_t *payload, int count, uint8_t *answer)
{
    uint8_t frame[FRAME_MAX];
    uint8_t xor = 0;
    int length = count + 3, head = (length > 255) ? 4 : 2;
    length += head - 2;
    frame[0] = fnc;
    frame[1] = (head == 4) ? 1 : (uint8_t)length;
    frame[2] = (uint8_t)(length >> 8);
    frame[3] = (uint8_t)length;
    memcpy(frame + head, payload, count);
    for (int i = 0; i < length - 1; i++)
    {
        xor ^= frame[i];
    }
    frame[length - 1] = xor;
    if (s_sock < 0 || s_lost || send(s_sock, frame, length, MSG_NOSIGNAL) != length || !receive_all(answer, 2))
    {
        s_lost = 1;
        return 0;
    }
    length = answer[1];
    if (length <= 2)
    {
        if (!receive_all(answer + 2, 2))
        {
            s_lost = 1;
            return 0;
        }
        length = (answer[2] << 8) | answer[3];
    }
    head = (answer[1] <= 2) ? 4 : 2;
    if (length > FRAME_MAX || length < head + 1 || !receive_all(answer + head, length - head))
    {
        s_lost = 1;
        return 0;
    }
    xor = 0;
    for (int i = 0; i < length; i++)
    {
        xor ^= answer[i];
    }
    return (xor == 0 && answer[0] == fnc) ? length : 0;
}

/* Cyclic exchange: control bytes and PD-out stream out, status bytes and PD-in stream in. */
static int stat_exchange(void)
{
    uint8_t payload[FRAME_MAX], answer[FRAME_MAX];
    int n = 2 * s_ports;
    for (int p = 0; p < s_ports; p++)
    {
        port_t *port = &s_port[p];
        payload[2 * p] = (port->operate ? 0x80 : 0) | (port->event_ack ? 0x10 : 0) | (port->pd_out_valid ? 0x08 : 0x04);
        payload[2 * p + 1] = 0;
        port->event_ack = 0;
        memcpy(payload + n, port->pd_out, port->out_len + port->out_iq);
        n += port->out_len + port->out_iq;
    }
    if (!request(0x03, payload, n, answer))
    {
        return 0;
    }
    int offset = 2 + 2 * s_ports;
    for (int p = 0; p < s_ports; p++)
    {
        port_t *port = &s_port[p];
        port->st0 = answer[2 + 2 * p];
        port->st1 = answer[3 + 2 * p];
        memcpy(port->pd_in, answer + offset, port->in_len + port->in_iq);
        offset += port->in_len + port->in_iq;
    }
    return 1;
}

/* Calls stat_exchange until the port's status matches, for up to the initialization timeout. */
static int wait_status(uint8_t port, int st1_mask, int match)
{
    for (int waited = 0; waited <= s_timeout_ms; waited += s_cycle_ms)
    {
        pthread_mutex_lock(&s_lock);
        int ok = stat_exchange();
        int status = (s_port[port].st0 << 8) | s_port[port].st1;
        pthread_mutex_unlock(&s_lock);
        if (!ok)
        {
            return 0;
        }
        if (st1_mask ? ((status & st1_mask) >= match) : ((status >> 8) & match))
        {
            return 1;
        }
        usleep(s_cycle_ms * 1000);
    }
    return 0;
}

/* One cycle: the STAT exchange and the callbacks it raises; NULL once the connection is lost. */
static void *cycle(void *unused)
{
    uint8_t pd[PD_MAX];
    pthread_mutex_lock(&s_lock);
    int ok = stat_exchange();
    pthread_mutex_unlock(&s_lock);
    if (!ok)
    {
        if (s_lost_cb)
        {
            s_lost_cb();
        }
        return NULL;
    }
    for (uint8_t p = 0; p < s_ports; p++)
    {
        port_t *port = &s_port[p];
        pthread_mutex_lock(&s_lock);
        int fault = port->st1 >> 4, event = (port->st0 & 0x20) != 0, valid = (port->st0 & 0x40) != 0;
        int length = port->in_len + port->in_iq;
        int fault_new = fault != port->seen_fault && fault != 0;
        int event_new = event && !port->seen_event;
        int pd_new = valid != port->seen_valid || memcmp(port->pd_in, port->seen_pd_in, length) != 0;
        port->seen_fault = fault;
        port->seen_event = event;
        port->seen_valid = valid;
        memcpy(port->seen_pd_in, port->pd_in, length);
        memset(pd, 0, sizeof(pd));
        memcpy(pd, port->pd_in, length);
        pthread_mutex_unlock(&s_lock);
        if (fault_new && s_fault_cb)
        {
            s_fault_cb(p, fault);
        }
        if (event_new && s_event_cb)
        {
            s_event_cb(p);
        }
        if (pd_new && s_pd_in_cb)
        {
            s_pd_in_cb(p, valid, (uint8_t)length, pd);
        }
    }
    return (void *)1;
}

/*
 * Each cycle runs on a thread of its own that ends with it: a thread that has called into managed
 * code is waited for by Mono when the program's main returns, so this one never calls into it.
 */
static void *cycle_thread(void *unused)
{
    void *ok = (void *)1;
    while (s_running && ok)
    {
        pthread_t one;
        pthread_create(&one, NULL, cycle, NULL);
        pthread_join(one, &ok);
        usleep(s_cycle_ms * 1000);
    }
    return NULL;
}

static int check_port(uint8_t port)
{
    if (s_sock < 0 || s_lost)
    {
        return RET_NOT_CONNECTED;
    }
    return (port < s_ports) ? RET_OK : RET_INVALID_PORT;
}

static void copy_text(char *target, int size, const uint8_t *source, int length)
{
    if (length > size - 1)
    {
        length = size - 1;
    }
    memcpy(target, source, length);
    target[length] = 0;
}

/* SETCNFPAR: SI operating mode (0 inactive, 1 DO, 2 DI, 3 fixed, 4 scan) and PD lengths. */
static int send_cnfpar(uint8_t port, uint8_t si_mode, uint8_t in_len, uint8_t out_len)
{
    s_siw_io_link_configuration_t *cfg = &s_port[port].cfg;
    uint8_t payload[39] = { 0 }, answer[FRAME_MAX];
    uint16_t in_position = 0, out_position = 0;
    pthread_mutex_lock(&s_lock);
    for (int p = 0; p < port; p++)
    {
        in_position += s_port[p].in_len + s_port[p].in_iq;
        out_position += s_port[p].out_len + s_port[p].out_iq;
    }
    payload[0] = port;
    payload[1] = si_mode;
    payload[3] = (cfg->cycle_time / 100) >> 8;
    payload[4] = (uint8_t)(cfg->cycle_time / 100);
    payload[5] = in_len;
    payload[6] = (uint8_t)in_position;
    payload[8] = out_len;
    payload[9] = (uint8_t)out_position;
    payload[11] = cfg->vendor_id >> 8;
    payload[12] = (uint8_t)cfg->vendor_id;
    for (int i = 0; i < 4; i++)
    {
        payload[13 + i] = (uint8_t)(cfg->device_id >> (24 - 8 * i));
    }
    strncpy((char *)payload + 17, cfg->c_serial_number, 16);
    payload[33] = (uint8_t)cfg->e_target_mode;   /* inspection level: 0 none, 1 type, 2 identical */
    payload[34] = cfg->e_backup_level != 0;        /* data storage activation, download, upload */
    payload[35] = cfg->e_backup_level == 0;
    payload[36] = cfg->e_backup_level == 0;
    payload[37] = cfg->revision_id;
    int ok = request(0x04, payload, sizeof(payload), answer) && answer[2] == port;
    if (ok)
    {
        s_port[port].in_len = in_len;
        s_port[port].out_len = out_len;
        s_port[port].in_iq = s_port[port].out_iq = 0;
        memset(s_port[port].pd_out, 0, PD_MAX);
    }
    pthread_mutex_unlock(&s_lock);
    return ok;
}

static int descriptor_length(uint8_t descriptor)
{
    return (descriptor & 0x80) ? (descriptor & 0x1F) + 1 : ((descriptor & 0x1F) + 7) / 8;
}

/* ISDU request, then STAT until the port's ISDU state is 2 (done) or 3 (error), then the answer. */
static int isdu(uint8_t port, int read, uint16_t index, uint8_t subindex, uint8_t *length, uint8_t *data, int32_t *state, uint16_t *error_code)
{
    uint8_t payload[FRAME_MAX], answer[FRAME_MAX];
    int ret = check_port(port), n;
    if (ret != RET_OK)
    {
        return ret;
    }
    if (s_port[port].mode != MODE_IO_LINK)
    {
        return RET_NOT_IOLINK;
    }
    payload[0] = port;
    payload[1] = read ? 1 : 0;
    payload[2] = index >> 8;
    payload[3] = (uint8_t)index;
    payload[4] = subindex;
    if (!read)
    {
        memcpy(payload + 5, data, *length);
    }
    pthread_mutex_lock(&s_lock);
    n = request(0x0A, payload, read ? 5 : 5 + *length, answer);
    pthread_mutex_unlock(&s_lock);
    *state = REQUEST_TIMEOUT;
    if (!n || !wait_status(port, 0x0F, 2))
    {
        return RET_TIMEOUT;
    }
    pthread_mutex_lock(&s_lock);
    n = request(0x0B, &port, 1, answer);
    pthread_mutex_unlock(&s_lock);
    if (!n)
    {
        return RET_TIMEOUT;
    }
    int extra = s_short_isdu ? 5 : 6;
    if (answer[3] == 1 || answer[3] == 3)
    {
        *state = REQUEST_SUCCESS;
        *error_code = 0;
        if (read)
        {
            *length = (uint8_t)((n > extra) ? n - extra : 0);
            memcpy(data, answer + extra - 1, *length);
        }
    }
    else
    {
        *state = REQUEST_ERROR;
        *error_code = (uint16_t)((answer[extra - 1] << 8) | answer[extra]);
    }
    return RET_OK;
}

static int close_with(int ret)
{
    close(s_sock);
    s_sock = -1;
    return ret;
}

int siw_communication_stop(void);

int siw_communication_start(int32_t e_connection_type, const char *p_connection_string, uint16_t cycle_time_ms, s_siw_advanced_communication_settings_t *p_s_advanced_communication_settings, s_siw_master_info_t *p_s_master_info)
{
    uint8_t answer[FRAME_MAX];
    char host[64] = "";
    int tcp_port = 0;
    if (e_connection_type != 1)
    {
        return RET_NOT_SUPPORTED;
    }
    siw_communication_stop();
    struct sockaddr_in address = { .sin_family = AF_INET };
    if (sscanf(p_connection_string, "%63[^:]:%d", host, &tcp_port) != 2 || inet_pton(AF_INET, host, &address.sin_addr) != 1)
    {
        return RET_ERROR;
    }
    address.sin_port = htons((uint16_t)tcp_port);
    s_timeout_ms = p_s_advanced_communication_settings->initialization_timeout_ms;
    s_short_isdu = p_s_advanced_communication_settings->b_short_isdu_answer_telegram;
    s_cycle_ms = cycle_time_ms ? cycle_time_ms : 1;
    struct timeval timeout = { s_timeout_ms / 1000, (s_timeout_ms % 1000) * 1000 };
    s_sock = socket(AF_INET, SOCK_STREAM, 0);
    setsockopt(s_sock, SOL_SOCKET, SO_RCVTIMEO, &timeout, sizeof(timeout));
    s_lost = 0;
    if (connect(s_sock, (struct sockaddr *)&address, sizeof(address)) != 0)
    {
        return close_with(RET_ERROR);
    }
    if (!request(0x02, NULL, 0, answer))
    {
        return close_with(RET_TIMEOUT);
    }
    s_ports = (answer[2] < MAX_PORTS) ? answer[2] : MAX_PORTS;
    p_s_master_info->num_of_ports = s_ports;
    p_s_advanced_communication_settings->number_of_ports_on_the_master = s_ports;
    char *texts[] = { p_s_master_info->vendor_name, p_s_master_info->product_name, p_s_master_info->product_id, p_s_master_info->serial_number,
        p_s_master_info->sw_revision, p_s_master_info->hw_revision, p_s_master_info->description };
    for (uint8_t id = 0; id < 7; id++)
    {
        int n = request(0x00, &id, 1, answer);
        if (!n)
        {
            return close_with(RET_TIMEOUT);
        }
        copy_text(texts[id], (id == 3) ? 17 : 65, answer + 3, (int)strnlen((char *)answer + 3, n - 4));
    }
    /* The master's port configuration: mode, PD lengths, identity. */
    for (uint8_t p = 0; p < s_ports; p++)
    {
        port_t *port = &s_port[p];
        memset(port, 0, sizeof(*port));
        if (!request(0x05, &p, 1, answer))
        {
            return close_with(RET_TIMEOUT);
        }
        static const int modes[] = { MODE_INACTIVE, MODE_DO, MODE_DI, MODE_IO_LINK, MODE_IO_LINK };
        port->mode = (answer[3] <= 4) ? modes[answer[3]] : MODE_INACTIVE;
        port->operate = port->mode == MODE_IO_LINK;
        port->cfg.e_target_mode = (answer[3] == 3) ? ((answer[35] == 2) ? 2 : 1) : 0;
        port->cfg.e_backup_level = answer[36] != 0;
        port->cfg.cycle_time = (uint16_t)(((answer[5] << 8) | answer[6]) * 100);
        port->in_len = answer[7];
        port->in_iq = answer[9];
        port->out_len = answer[10];
        port->out_iq = answer[12];
        port->cfg.vendor_id = (uint16_t)((answer[13] << 8) | answer[14]);
        port->cfg.device_id = ((uint32_t)answer[15] << 24) | (answer[16] << 16) | (answer[17] << 8) | answer[18];
        copy_text(port->cfg.c_serial_number, 17, answer + 19, (int)strnlen((char *)answer + 19, 16));
        port->cfg.revision_id = answer[39];
        port->cfg.pd_in_length = port->in_len;
        port->cfg.pd_out_length = port->out_len;
    }
    s_running = 1;
    pthread_create(&s_thread, NULL, cycle_thread, NULL);
    return RET_OK;
}

int siw_communication_stop(void)
{
    if (s_sock < 0)
    {
        return RET_NOT_CONNECTED;
    }
    s_running = 0;
    pthread_join(s_thread, NULL);
    close(s_sock);
    s_sock = -1;
    return RET_OK;
}

int siw_communication_status(int32_t *p_b_is_connection_disconnected)
{
    *p_b_is_connection_disconnected = s_sock < 0 || s_lost;
    return RET_OK;
}

int siw_callback_config(event_cb_t event_cb, ds_cb_t ds_cb, fault_cb_t fault_cb, lost_cb_t lost_cb, pd_in_cb_t pd_in_cb)
{
    s_event_cb = event_cb;
    s_ds_cb = ds_cb;
    s_fault_cb = fault_cb;
    s_lost_cb = lost_cb;
    s_pd_in_cb = pd_in_cb;
    return RET_OK;
}

int siw_status_get(uint8_t iol_port, uint8_t *p_appeared_event_counter, int32_t *b_data_storage_changed, int32_t *p_e_port_fault, int32_t *p_b_ready_to_operate, int32_t *p_b_operating, int32_t *p_b_communication_lost)
{
    int ret = check_port(iol_port);
    *p_b_communication_lost = s_lost;
    if (ret != RET_OK)
    {
        return ret;
    }
    pthread_mutex_lock(&s_lock);
    port_t *port = &s_port[iol_port];
    *p_appeared_event_counter = (port->st0 & 0x20) ? 1 : 0;
    *b_data_storage_changed = port->st0 & 0x01;
    *p_e_port_fault = port->st1 >> 4;
    *p_b_ready_to_operate = (port->st0 & 0x08) != 0;
    *p_b_operating = (port->st0 & 0x40) != 0;
    pthread_mutex_unlock(&s_lock);
    return RET_OK;
}

static int lpvoltage(uint8_t iol_port, uint8_t fnc)
{
    uint8_t answer[FRAME_MAX];
    int ret = check_port(iol_port);
    if (ret != RET_OK)
    {
        return ret;
    }
    pthread_mutex_lock(&s_lock);
    int ok = request(fnc, &iol_port, 1, answer) && answer[2] == iol_port;
    pthread_mutex_unlock(&s_lock);
    return ok ? RET_OK : RET_TIMEOUT;
}

int siw_lpvoltage_on(uint8_t iol_port)
{
    return lpvoltage(iol_port, 0x0E);
}

int siw_lpvoltage_off(uint8_t iol_port)
{
    return lpvoltage(iol_port, 0x0D);
}

int siw_operatingmode_set(uint8_t iol_port, int32_t e_operating_mode, int32_t b_set_pd_lengths_automatically)
{
    static const uint8_t si_modes[] = { 0, 2, 1 };
    uint8_t answer[FRAME_MAX];
    int ret = check_port(iol_port);
    if (ret != RET_OK)
    {
        return ret;
    }
    port_t *port = &s_port[iol_port];
    if (e_operating_mode < MODE_INACTIVE || e_operating_mode > MODE_IO_LINK)
    {
        return RET_ERROR;
    }
    if (e_operating_mode != MODE_IO_LINK)
    {
        port->operate = 0;
        if (!send_cnfpar(iol_port, si_modes[e_operating_mode], e_operating_mode == MODE_DI, e_operating_mode == MODE_DO))
        {
            return RET_TIMEOUT;
        }
        port->mode = e_operating_mode;
        return RET_OK;
    }
    if (!send_cnfpar(iol_port, (port->cfg.e_target_mode == 0) ? 4 : 3, port->cfg.pd_in_length, port->cfg.pd_out_length))
    {
        return RET_TIMEOUT;
    }
    port->mode = MODE_IO_LINK;
    port->operate = 1;
    if (!wait_status(iol_port, 0, 0x40))
    {
        return RET_TIMEOUT;
    }
    if (b_set_pd_lengths_automatically)
    {
        /* The PD lengths from the device's descriptors. */
        pthread_mutex_lock(&s_lock);
        int n = request(0x20, &iol_port, 1, answer);
        pthread_mutex_unlock(&s_lock);
        if (!n || answer[3] == 0)
        {
            return RET_TIMEOUT;
        }
        port->cfg.pd_in_length = (uint8_t)descriptor_length(answer[8]);
        port->cfg.pd_out_length = (uint8_t)descriptor_length(answer[9]);
        if ((port->cfg.pd_in_length != port->in_len || port->cfg.pd_out_length != port->out_len)
            && !send_cnfpar(iol_port, (port->cfg.e_target_mode == 0) ? 4 : 3, port->cfg.pd_in_length, port->cfg.pd_out_length))
        {
            return RET_TIMEOUT;
        }
    }
    return RET_OK;
}

int siw_operatingmode_get(uint8_t iol_port, int32_t *p_e_operating_mode)
{
    int ret = check_port(iol_port);
    if (ret == RET_OK)
    {
        *p_e_operating_mode = s_port[iol_port].mode;
    }
    return ret;
}

int siw_iol_configuration_set(uint8_t iol_port, s_siw_io_link_configuration_t *p_s_io_link_configuration)
{
    int ret = check_port(iol_port);
    if (ret != RET_OK)
    {
        return ret;
    }
    if (s_port[iol_port].mode != MODE_INACTIVE)
    {
        return RET_NOT_INACTIVE;
    }
    s_port[iol_port].cfg = *p_s_io_link_configuration;
    return RET_OK;
}

int siw_iol_configuration_get(uint8_t iol_port, s_siw_io_link_configuration_t *p_s_io_link_configuration)
{
    int ret = check_port(iol_port);
    if (ret == RET_OK)
    {
        *p_s_io_link_configuration = s_port[iol_port].cfg;
    }
    return ret;
}

int siw_connecteddevice_getinfo(uint8_t iol_port, s_siw_device_info_t *p_s_device_info)
{
    uint8_t answer[FRAME_MAX];
    int ret = check_port(iol_port);
    if (ret != RET_OK)
    {
        return ret;
    }
    if (s_port[iol_port].mode != MODE_IO_LINK)
    {
        return RET_NOT_IOLINK;
    }
    pthread_mutex_lock(&s_lock);
    int n = request(0x20, &iol_port, 1, answer);
    pthread_mutex_unlock(&s_lock);
    if (!n)
    {
        return RET_TIMEOUT;
    }
    if (answer[3] == 0 || n < 40)
    {
        return RET_ERROR;
    }
    s_siw_device_info_t *info = p_s_device_info;
    info->cycle_time = answer[4];
    info->min_cycle_time = answer[5];
    info->m_sequence_capability = answer[6];
    info->revision_id = answer[7];
    info->process_data_in_parameter = answer[8];
    info->process_data_out_parameter = answer[9];
    info->vendor_id = (uint16_t)((answer[10] << 8) | answer[11]);
    info->device_id = (answer[12] << 16) | (answer[13] << 8) | answer[14];
    info->function_id = (uint16_t)((answer[15] << 8) | answer[16]);
    copy_text(info->serial_number, 17, answer + 19, answer[18] ? (int)strnlen((char *)answer + 19, 16) : 0);
    int at = 35;
    char *texts[] = { info->product_id, info->vendor_name, info->product_name };
    for (int i = 0; i < 3; i++)
    {
        copy_text(texts[i], 65, answer + at + 1, answer[at]);
        at += answer[at] + 1;
    }
    return RET_OK;
}

int siw_parameter_read(uint8_t iol_port, uint16_t index, uint8_t subindex, uint8_t *p_data_length, uint8_t *p_data, int32_t *p_e_param_request_state, uint16_t *p_error_code)
{
    return isdu(iol_port, 1, index, subindex, p_data_length, p_data, p_e_param_request_state, p_error_code);
}

int siw_parameter_write(uint8_t iol_port, uint16_t index, uint8_t subindex, uint8_t data_length, uint8_t *p_data, int32_t *p_e_param_request_state, uint16_t *p_error_code)
{
    return isdu(iol_port, 0, index, subindex, &data_length, p_data, p_e_param_request_state, p_error_code);
}

int siw_pd_in_get(uint8_t iol_port, int32_t *p_b_pd_in_validity, uint8_t *p_pd_in_length, uint8_t *p_pd_in)
{
    int ret = check_port(iol_port);
    if (ret != RET_OK)
    {
        return ret;
    }
    pthread_mutex_lock(&s_lock);
    port_t *port = &s_port[iol_port];
    *p_b_pd_in_validity = (port->st0 & 0x40) != 0;
    *p_pd_in_length = port->in_len;
    memcpy(p_pd_in, port->pd_in, port->in_len);
    pthread_mutex_unlock(&s_lock);
    return RET_OK;
}

int siw_pd_out_set(uint8_t iol_port, int32_t b_pd_out_validity, uint8_t pd_out_length, uint8_t *p_pd_out)
{
    int ret = check_port(iol_port);
    if (ret != RET_OK)
    {
        return ret;
    }
    pthread_mutex_lock(&s_lock);
    port_t *port = &s_port[iol_port];
    if (pd_out_length == port->out_len)
    {
        memcpy(port->pd_out, p_pd_out, pd_out_length);
        port->pd_out_valid = b_pd_out_validity;
    }
    pthread_mutex_unlock(&s_lock);
    return (pd_out_length == port->out_len) ? RET_OK : RET_ERROR;
}

int siw_events_get(uint8_t iol_port, uint8_t *p_number_of_events, s_siw_event_t *p_s_event_buffer)
{
    uint8_t answer[FRAME_MAX];
    int ret = check_port(iol_port);
    if (ret != RET_OK)
    {
        return ret;
    }
    *p_number_of_events = 0;
    /* RDEVENT answer: [port][0 = event][qualifier][instance][type][mode][code BE16][events left] */
    while (*p_number_of_events < EVENTS_MAX)
    {
        pthread_mutex_lock(&s_lock);
        int n = request(0x0C, &iol_port, 1, answer);
        pthread_mutex_unlock(&s_lock);
        if (!n)
        {
            return RET_TIMEOUT;
        }
        if (answer[3] != 0)
        {
            break;
        }
        s_siw_event_t *event = &p_s_event_buffer[(*p_number_of_events)++];
        event->port = iol_port;
        event->e_instance = (answer[5] == 4) ? 4 : 0;
        event->e_type = answer[6];
        event->e_mode = answer[7];
        event->e_origin = (answer[4] >> 3) & 1;
        event->event_code = (uint16_t)((answer[8] << 8) | answer[9]);
        if (answer[10] == 0)
        {
            break;
        }
    }
    return RET_OK;
}

int siw_events_acknowledge(uint8_t iol_port)
{
    int ret = check_port(iol_port);
    if (ret == RET_OK)
    {
        s_port[iol_port].event_ack = 1;
    }
    return ret;
}

int siw_pd_configuration_set(s_siw_process_data_configuration_t *p_s_pd_stream_config)
{
    /* Only the automatic layout (ports one after another) is kept here. */
    return (p_s_pd_stream_config->e_pd_stream_config_mode == 0) ? RET_OK : RET_ERROR;
}

int siw_pd_configuration_get(s_siw_process_data_configuration_t *p_s_pd_stream_config)
{
    if (s_sock < 0)
    {
        return RET_NOT_CONNECTED;
    }
    memset(p_s_pd_stream_config, 0, sizeof(*p_s_pd_stream_config));
    for (int p = 0; p < s_ports; p++)
    {
        p_s_pd_stream_config->pd_in_lengths[p] = s_port[p].in_len + s_port[p].in_iq;
        p_s_pd_stream_config->pd_out_lengths[p] = s_port[p].out_len + s_port[p].out_iq;
        p_s_pd_stream_config->pd_in_positions[p] = p_s_pd_stream_config->pd_in_stream_length;
        p_s_pd_stream_config->pd_out_positions[p] = p_s_pd_stream_config->pd_out_stream_length;
        p_s_pd_stream_config->pd_in_stream_length += p_s_pd_stream_config->pd_in_lengths[p];
        p_s_pd_stream_config->pd_out_stream_length += p_s_pd_stream_config->pd_out_lengths[p];
    }
    return RET_OK;
}

/* The master stand-in has no data storage telegrams. */
int siw_datastorage_get(void)
{
    return (s_sock < 0) ? RET_NOT_CONNECTED : RET_ERROR;
}

int siw_datastorage_set(void)
{
    return (s_sock < 0) ? RET_NOT_CONNECTED : RET_ERROR;
}

int siw_datastorage_clear(void)
{
    return (s_sock < 0) ? RET_NOT_CONNECTED : RET_ERROR;
}
